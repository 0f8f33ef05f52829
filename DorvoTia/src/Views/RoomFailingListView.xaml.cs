/*
 * Room failing list that gives its base class the print and close buttons, the grid, the edit view
 * namespace and the print title; cleanup clears the list view model.
 */
using DorvoTia.Properties;
using DorvoTia.Views.Base;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using System.Windows.Controls;

namespace DorvoTia.Views
{
    public partial class RoomFailingListView : BaseViewList
    {
        public RoomFailingListView()
        {
            InitializeComponent();
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridRoomFailings;
            // Matches the ViewNamespace returned by RoomFailingEditView.
            NamespaceView = "DorvoTia.Views.RoomFailingEditView";
            PrintViewTitle = DorvoTia.Properties.DorvoTiaRes.RoomFailingListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearRoomFailingList();
        }
    }
}
