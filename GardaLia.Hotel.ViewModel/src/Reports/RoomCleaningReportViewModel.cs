/*
 * Room cleaning report: loads the booked rooms for the selected ReportDay from the report service.
 */
using GardaLia.Hotel.Dal.Entities.Reports;

namespace GardaLia.Hotel.ViewModel.Reports
{
    public class RoomCleaningReportViewModel : BaseReportViewModel<RoomCleaningReportHeader, RoomCleaningReport>
    {
        protected override System.Collections.Generic.IEnumerable<RoomCleaningReport> GetReportDetails()
        {
            return Service.GetBookedRooms(ReportDay);
        }
    }
}
