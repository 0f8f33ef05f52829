/*
 * Connection settings window that puts focus on the server field when it loads and closes when
 * Cancel is clicked. It also closes whenever a MessageBase is sent with the
 * ConnectionPropertyClose token.
 */
using System.Windows;
using System.Windows.Controls;

using GalaSoft.MvvmLight.Messaging;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;

using GardaLia.Hotel.ViewModel;
using GardaLia.Hotel.ViewModel.Messages;

namespace DorvoTia.Views
{
    public partial class ConnectionManagementView : DXWindow
    {
        public ConnectionManagementView()
        {
            InitializeComponent();
            InitalizeEventHandlers();

            // Only messages sent with this token close the window.
            Messenger.Default.Register<MessageBase>(this, EventMenu.ConnectionPropertyClose, m => Close());
        }

        private void InitalizeEventHandlers()
        {
            Loaded += (sender, e) => txtServer.Focus();
            btnCancel.Click += (sender, e) => Close();
        }
    }
}
