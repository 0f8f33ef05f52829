/*
 * Booking template list window that passes its print button, close button and grid to
 * BaseViewList, along with the edit view's namespace string and a print title. During cleanup it
 * runs the base clearing first.
 */
using DorvoTia.Properties;
using DorvoTia.Views.Base;

namespace DorvoTia.Views.Bookings
{
    public partial class BookingTemplateListView : BaseViewList
    {
        public BookingTemplateListView()
        {
            InitializeComponent();

            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;

            // Matches the ViewNamespace string declared in BookingTemplateEditView.
            NamespaceView = "DorvoTia.Views.Bookings.BookingTemplateEditView";
            PrintViewTitle = DorvoTiaRes.BookingTemplateListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearBookingTemplateList();
        }
    }
}
