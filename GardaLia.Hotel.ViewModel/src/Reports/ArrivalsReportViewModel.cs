/*
 * Arrivals report: loads the arrivals for the selected ReportDay from the report service.
 */
using GardaLia.Hotel.Dal.Entities.Reports;

namespace GardaLia.Hotel.ViewModel.Reports
{
    public class ArrivalsReportViewModel : BaseReportViewModel<ArrivalReportHeader, ArrivalReport>
    {
        protected override System.Collections.Generic.IEnumerable<ArrivalReport> GetReportDetails()
        {
            return Service.GetArrivalsReport(ReportDay);
        }
    }
}
