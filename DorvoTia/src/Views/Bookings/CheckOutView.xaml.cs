/*
 * Code-behind for the check-out window. It clears its view model through the locator and puts the
 * default focus on a grid.
 */
namespace DorvoTia.Views.Bookings
{
    /// <summary>
    /// Interaction logic for CheckOutView.xaml
    /// </summary>
    public partial class CheckOutView : BaseWindow
    {
        public CheckOutView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base implementation is not called, so only the check-out view model is cleared.
        /// </summary>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearCheckOutViewModel();
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.CheckOutView"; }
        }

        protected override System.Windows.Controls.Control DefaultFocusControl
        {
            // The grid named gridCheckIns is defined in this view's own markup.
            get { return this.gridCheckIns; }
        }
    }
}
