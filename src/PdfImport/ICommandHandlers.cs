/*
 * The CanExecute and Executed handler pair that the PDF import commands implement alongside
 * RoutedUICommand.
 */
using System.Windows.Input;

namespace UIFramework.PdfImport
{
    internal interface ICommandHandlers
    {
        void CanExecuteHandler(object sender, CanExecuteRoutedEventArgs args);

        void ExecuteHandler(object sender, ExecutedRoutedEventArgs args);
    }
}
