/*
 * Edit view for booking confirm types. It gives first focus to the name box, uses its type name as
 * its namespace and clears its view model through the locator.
 */
using System.Windows.Controls;

namespace DorvoTia.Views.Bookings
{
    public partial class BookingConfirmTypeEditView
    {
        public BookingConfirmTypeEditView()
        {
            InitializeComponent();
        }

        protected override Control DefaultFocusControl { get { return txtName; } }

        protected override string ViewNamespace { get { return "DorvoTia.Views.Bookings.BookingConfirmTypeEditView"; } }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearBookingConfirmTypeEdit();
        }
    }
}
