using System;
using System.Windows.Input;

namespace UIFramework
{
    /// <summary>
    /// Runs the external command of the clicked item, which the ribbon passes as the parameter.
    /// </summary>
    public class CustomRibbonItemHandler : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            IRvtAPIRibbonItem item = parameter as IRvtAPIRibbonItem;
            if (item != null)
            {
                UIFrameworkServices.ExternalCommandHelper.executeExternalCommand(item.CommandId);
            }
        }
    }
}
