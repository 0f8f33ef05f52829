/*
 * Backs the arrivals and departures report windows. Each view gives its close button to the base
 * class. On ClearViewModel each runs the base cleanup, then clears its own report view model in
 * the locator.
 */
namespace DorvoTia.Views.Reports
{
    /// <summary>
    /// Interaction logic for ArrivalsReportView.xaml
    /// </summary>
    public partial class ArrivalsReportView
    {
        public ArrivalsReportView()
        {
            InitializeComponent();
            CloseButton = btnClose;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearArivalsReport();
        }
    }

    /// <summary>
    /// Interaction logic for DeparturesReportView.xaml
    /// </summary>
    public partial class DeparturesReportView
    {
        public DeparturesReportView()
        {
            InitializeComponent();
            CloseButton = btnClose;
        }

        /// <summary>
        /// Base cleanup runs before the departures report view model is cleared.
        /// </summary>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearDeparturesReport();
        }
    }
}
