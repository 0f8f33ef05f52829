/*
 * Report name constants, one for each report, as plain string keys.
 */
namespace GardaLia.Hotel.ViewModel
{
    public class ReportName
    {
        public const string Invoice = "Invoice";
        public const string ArrivalReport = "ArrivalReport";
        public const string DepartureReport = "DepartureReport";
        public const string RoomCleaningReport = "RoomCleaningReport";
    }
}
