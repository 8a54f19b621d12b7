/*
 * Implements the OK action of the PDF import window. If the shared data context reports errors, it
 * shows them in a task dialog and leaves the window open. Otherwise it copies the chosen page
 * number and resolution into the import model and closes the window with a true dialog result.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Input;

namespace UIFramework.PdfImport.Commands
{
    class AcceptCommand : RoutedUICommand, ICommandHandlers
    {
        #region ICommandHandlers Members

        public void CanExecuteHandler(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void ExecuteHandler(object sender, System.Windows.Input.ExecutedRoutedEventArgs args)
        {
            args.Handled = true;

            Window w = Tools.GetAncestorWindow(sender);
            if (w == null)
                return;

            string allErrors = Statics.PdfDataContext.AllErrors;
            // Any non-empty error text blocks acceptance, so the user can correct the selection in
            // the still-open window.
            if (allErrors != string.Empty)
            {
                Dictionary<string, string> parms = new Dictionary<string, string>();
                parms["message"] = allErrors;

                UIFrameworkServices.TaskDialogService.showStdTaskDialog("TaskDialog_Generic_Message", parms , true);

                return;
            }

            // The selection reaches the import model only on this success path, so a cancelled or
            // blocked dialog leaves the model unchanged.
            Statics.ImportModel.PageNumber = Statics.PdfDataContext.SelectedPage.PageNumber;
            Statics.ImportModel.SelectedResolutionItem = Statics.PdfDataContext.SelectedResolutionItem;

            w.DialogResult = true;
            w.Close();
        }

        #endregion
    }
}
