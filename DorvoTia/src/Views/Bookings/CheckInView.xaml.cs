/*
 * Code-behind for the check-in window. It clears the check-in model through the locator and puts
 * the default focus on the check-ins grid.
 */
namespace DorvoTia.Views.Bookings
{
    /// <summary>
    /// Interaction logic for CheckInView.xaml
    /// </summary>
    public partial class CheckInView : BaseWindow
    {
        public CheckInView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base implementation is not called here, so only the locator's check-in model is
        /// cleared.
        /// </summary>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearCheckInModel();
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.CheckInView"; }
        }

        protected override System.Windows.Controls.Control DefaultFocusControl
        {
            // gridCheckIns is a named element created by InitializeComponent.
            get { return this.gridCheckIns; }
        }
    }
}
