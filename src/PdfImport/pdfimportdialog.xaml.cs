using System.Windows;
using System.Windows.Input;
using UIFramework.PdfImport.Commands;

namespace UIFramework.PdfImport
{
    /// <summary>
    /// Dialog in which the user picks the page and resolution to import; ShowDialog returns true
    /// after OK, when the choices have been copied into the import model.
    /// </summary>
    public partial class PdfImportDialog : Window
    {
        private readonly GridDoubleClickCommand m_gridDoubleClick = new GridDoubleClickCommand();

        public PdfImportDialog(IImportModel importModel)
        {
            Statics.ImportModel = importModel;
            Statics.PdfDataContext = new PdfDataContext(importModel);
            DataContext = Statics.PdfDataContext;
            InitializeComponent();

            MainBottom_OkButton.Command = Bind(new AcceptCommand());
            CancelButton.Command = Bind(new CancelCommand());
            Bind(m_gridDoubleClick);
        }

        /// <summary>
        /// A double-click on a page row runs the double-click command from that row.
        /// </summary>
        private void PageRow_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            m_gridDoubleClick.Execute(null, (IInputElement)sender);
        }

        /// <summary>
        /// Binds the command on this window, so its handlers get the window as sender.
        /// </summary>
        private ICommand Bind<T_COMMAND>(T_COMMAND command)
            where T_COMMAND : RoutedUICommand, ICommandHandlers
        {
            CommandBindings.Add(new CommandBinding(command, command.ExecuteHandler, command.CanExecuteHandler));
            return command;
        }
    }
}
