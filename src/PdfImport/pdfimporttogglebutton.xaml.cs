/*
 * Code-behind for a user control whose layout comes from its XAML; the constructor only loads that
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Automation;
namespace UIFramework.PdfImport
{
    public partial class PdfImportToggleButton : System.Windows.Controls.UserControl
    {
        public PdfImportToggleButton()
        {
            InitializeComponent();
        }
    }
}
