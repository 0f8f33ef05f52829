/*
 * Room status type list window that gives BaseViewList its buttons, its grid and a print title,
 * and clears its view model through the locator alone.
 */
using DorvoTia.Properties;
using DorvoTia.Views.Base;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Dictionaries
{
    public partial class RoomStatusTypeListView : BaseViewList
    {
        public RoomStatusTypeListView()
        {
            InitializeComponent();

            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            // This is the same string that RoomStatusTypeEditView returns as its ViewNamespace.
            NamespaceView = "DorvoTia.Views.Dictionaries.RoomStatusTypeEditView";
            PrintViewTitle = DorvoTiaRes.RoomStatusTypeListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearRoomStatusTypeList();
        }
    }
}
