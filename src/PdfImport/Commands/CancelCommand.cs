/*
 * Closes the window that hosts the sender without setting a dialog result or writing to the import
 * model, so nothing chosen in the dialog is applied.
 */
using System.Windows.Input;

namespace UIFramework.PdfImport.Commands
{
    class CancelCommand : RoutedUICommand, ICommandHandlers
    {
        #region ICommandHandlers Members

        public void CanExecuteHandler(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void ExecuteHandler(object sender, System.Windows.Input.ExecutedRoutedEventArgs args)
        {
            System.Windows.Window w = Tools.GetAncestorWindow(sender);
            if (w == null)
                return;

            w.Close();
        }

        #endregion
    }
}
