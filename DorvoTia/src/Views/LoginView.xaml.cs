/*
 * Runs the login window. It listens on the default messenger for requests to open the connection
 * editor and to close itself, and it asks for confirmation when the user closes it. A confirmed
 * user close sends an ExitApplication message; a declined one keeps the window open. A close
 * requested by message sets _closeImmediately first, so the Closing handler skips the question.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Properties;
using GardaLia.Hotel.ViewModel;
using GardaLia.Hotel.ViewModel.Messages;

namespace DorvoTia.Views
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView : BaseWindow
    {
        #region fields

        /// <summary>
        /// Set only by the LoginWindowClose message; once true, Closing neither cancels nor sends
        /// the exit message.
        /// </summary>
        private Boolean _closeImmediately;

        #endregion

        #region constructors

        public LoginView()
        {
            InitializeComponent();
            InitializeEventHandlers();
            InitializeToolTips();
            // Both registrations use this window as the recipient, and the message payloads are
            // ignored.
            Messenger.Default.Register<MessageBase>(this, EventMenu.ConnectionPropertyOpen, m => OpenConnectionProperty());
            Messenger.Default.Register<GenericMessage<int>>(this, EventMenu.LoginWindowClose, m =>
            {
                // close without asking for confirmation
                _closeImmediately = true;
                Close();
            });
        }
        
        #endregion

        #region overrides

        protected override Control DefaultFocusControl
        {
            get { return txtLogin; }
        }

        protected override string ViewNamespace
        {
            get
            {
                return String.Empty;
            }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearLoginView();
        }

        #endregion

        private void InitializeToolTips()
        {
            btnCreateConnection.ToolTip = DorvoTiaRes.TooltipCreateConnection;
            btnUpdateConnection.ToolTip = DorvoTiaRes.TooltipUpdateConnection;
        }
        private void InitializeEventHandlers()
        {
            btnClose.Click += (sender, e) => Close();
            Loaded += (sender, e) => txtLogin.Focus();

            Closing += (sender, e) =>
            {
                // closed by program
                if (_closeImmediately)
                    return;

                // Any answer other than Yes cancels the close and keeps the login window open.
                e.Cancel = DXMessageBox.Show(DorvoTiaRes.LoginViewTerminateMessage, DorvoTiaRes.LoginViewTerminateTitle, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes;
                // terminate program immediately
                if (!e.Cancel)
                {
                    // Sent only after the user confirms the close, with true passed to
                    // CloseViewMessage.
                    Messenger.Default.Send(new CloseViewMessage(true), EventMenu.ExitApplication);
                }
            };
        }

        private void HandlerTableViewLoaded(object sender, RoutedEventArgs e)
        {
            var view = sender as TableView;
            if (view != null)
            {
                // Fits the column widths to their content once the grid view has loaded; a sender
                // that is not a TableView is ignored.
                view.BestFitColumns();
            }
        }

        private void OpenConnectionProperty()
        {
            // Setting Owner ties the dialog to this window; ShowDialog blocks until the connection
            // editor closes.
            var view = new ConnectionManagementView {Owner = this};
            view.ShowDialog();
        }

        #region properties

        public String DatabaseName{ get; private set; }

        #endregion
    }
}
