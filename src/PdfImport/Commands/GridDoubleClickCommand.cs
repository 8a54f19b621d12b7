/*
 * Makes a double-click on the page grid act like pressing OK. It finds the button named
 * MainBottom_OkButton in the host window and invokes it through its automation peer, so the
 * button's own click and command run as a real click would.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;

namespace UIFramework.PdfImport.Commands
{
    class GridDoubleClickCommand : RoutedUICommand, ICommandHandlers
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
            if ( w == null )
                return;

            //Look up by name
            DependencyObject buttonOk = Tools.FindChildByName(w, "MainBottom_OkButton");
            Button btn = buttonOk as Button;
            if ( btn == null )
                return;

            //use automation model to invoke this button
            ButtonAutomationPeer peer = new ButtonAutomationPeer(btn);
            IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            invokeProv.Invoke();
        }

        #endregion
    }
}
