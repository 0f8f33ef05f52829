/*
 * Code-behind for the stay-dates window, which clears its view model through the locator when
 * asked.
 */
namespace DorvoTia.Views.Bookings
{
    /// <summary>
    /// Interaction logic for BookingChangeStayDatesView.xaml
    /// </summary>
    public partial class BookingChangeStayDatesView : BaseWindow
    {
        public BookingChangeStayDatesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base cleanup runs first, then the locator's stay-dates model is cleared.
        /// </summary>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);

            locator.ClearBookingChangeStayDates();
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.BookingChangeStayDatesView"; }
        }

        /// <summary>
        /// Each read returns a brand-new Control that is not part of this window's content.
        /// </summary>
        protected override System.Windows.Controls.Control DefaultFocusControl
        {
            get { return new System.Windows.Controls.Control(); }
        }
    }
}
