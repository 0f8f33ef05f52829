/*
 * Departures report: loads the departures for the selected ReportDay from the report service.
 */
using GardaLia.Hotel.Dal.Entities.Reports;

namespace GardaLia.Hotel.ViewModel.Reports
{
    public class DeparturesReportViewModel : BaseReportViewModel<DepartureReportHeader, DepartureReport>
    {
        protected override System.Collections.Generic.IEnumerable<DepartureReport> GetReportDetails()
        {
            return Service.GetDeparturesReport(ReportDay);
        }
    }
}
