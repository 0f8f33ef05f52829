/*
 * Room status window that refreshes its grid when messaged, closes from its own button, first
 * focuses the select-all box, and clears its view model through the locator.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Views.Base;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Dictionaries
{
    public partial class RoomStatusView : BaseWindow
    {
        public RoomStatusView()
        {
            InitializeComponent();

            // The token is this view's own ViewNamespace, so a MessageBase sent with
            // "DorvoTia.Views.Dictionaries.RoomStatusView" reloads gridRoomStatus.
            Messenger.Default.Register<MessageBase>(this, ViewNamespace, m => { gridRoomStatus.RefreshData(); });
            btnClose.Click += (sender, e) => Close();
        }

        protected override Control DefaultFocusControl => chkSelectAll;

        protected override string ViewNamespace => "DorvoTia.Views.Dictionaries.RoomStatusView";

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearRoomStatus();
        }
    }
}
