/*
 * Room status type edit window that puts first focus on the shortcut box and clears its view model
 * only through the locator's ClearRoomStatusTypeEdit.
 */
using System.Windows;
using System.Windows.Controls;
using DorvoTia.Views.Base;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Dictionaries
{
    public partial class RoomStatusTypeEditView : BaseWindow
    {
        public RoomStatusTypeEditView()
        {
            InitializeComponent();
        }

        protected override Control DefaultFocusControl => txtShortcut;

        protected override string ViewNamespace => "DorvoTia.Views.Dictionaries.RoomStatusTypeEditView";

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearRoomStatusTypeEdit();
        }
    }
}
