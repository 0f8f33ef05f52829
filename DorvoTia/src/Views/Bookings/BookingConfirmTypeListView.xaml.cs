/*
 * List view for booking confirm types. It hands its grid, print and close buttons and a localized
 * print title to BaseViewList.
 */
using DorvoTia.Properties;

namespace DorvoTia.Views.Bookings
{
    public partial class BookingConfirmTypeListView
    {
        public BookingConfirmTypeListView()
        {
            InitializeComponent();
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            // Set to the edit view's namespace, so messages sent under that token refresh this
            // list.
            NamespaceView = "DorvoTia.Views.Bookings.BookingConfirmTypeEditView";
            PrintViewTitle = DorvoTiaRes.BookingConfirmTypeListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearBookingConfirmTypeList();
        }
    }
}
