/*
 * List view for the rooms cleaning report that wires its Close button and, on cleanup, runs the
 * base step and then clears the report's view model.
 */
using DorvoTia.Properties;
using DorvoTia.Views.Base;

namespace DorvoTia.Views.Reports
{
    public partial class RoomsCleaningReportView : BaseViewList
    {
        public RoomsCleaningReportView()
        {
            InitializeComponent();

            CloseButton = btnClose;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);

            locator.ClearRoomCleaningReport();
        }
    }
}
