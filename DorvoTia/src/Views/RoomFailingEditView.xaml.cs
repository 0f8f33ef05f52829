/*
 * Edit window for room failings that gives initial focus to the room list and, on cleanup, clears
 * only the room failing edit view model.
 */
using DorvoTia.Properties;
using GardaLia.Hotel.ViewModel;
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Editors;
using GalaSoft.MvvmLight.Threading;

namespace DorvoTia.Views
{
    public partial class RoomFailingEditView : BaseWindow
    {
        protected override Control DefaultFocusControl
        {
            get { return lstRoom; }
        }

        protected override string ViewNamespace
        {
            // This string matches the NamespaceView value that RoomFailingListView assigns.
            get { return "DorvoTia.Views.RoomFailingEditView"; }
        }

        public RoomFailingEditView()
        {
            InitializeComponent();
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearRoomFailingEdit();
        }
    }
}
