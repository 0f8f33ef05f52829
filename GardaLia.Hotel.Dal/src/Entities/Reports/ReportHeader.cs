/*
 * Report containers and row types. ReportHeader<T> holds a list of rows, with concrete headers for
 * arrival, departure and room-cleaning rows. RoomAccessibilityReport rows stand alone.
 */
using System;
using System.Collections.Generic;

namespace GardaLia.Hotel.Dal.Entities.Reports
{
    public class ReportHeader<T>
    {
        public ReportHeader()
        {
            Details = new List<T>();
        }

        /// <summary>
        /// The private setter keeps the list created in the constructor, so callers add rows to it
        /// rather than replace it.
        /// </summary>
        public IList<T> Details { get; private set; }
    }

    public class ArrivalReportHeader : ReportHeader<ArrivalReport>
    {
        
    }

    public class DepartureReport : ArrivalReport
    {
    }

    public class DepartureReportHeader : ReportHeader<DepartureReport>
    {
    }

    public class RoomAccessibilityReport
    {
        public int Order { get; set; }
        public int StandardId { get; set; }
        public string Name { get; set; }
        public DateTime Day { get; set; }
        public double? Quantity { get; set; }
        public double FailingQuantity { get; set; }
        public int TotalRooms { get; set; }
        public bool IsPercent { get; set; }
        public bool IsToSell { get; set; }
        public bool IsFailing { get; set; }
        public bool IsLet { get; set; }
        public bool IsTotalRooms { get; set; }

        /// <summary>
        /// Computed only from the five flags; for example, IsLet alone makes it true. No stored
        /// value backs it.
        /// </summary>
        public bool IsSummary { get
        {
            return IsPercent || IsToSell || IsFailing || IsLet || IsTotalRooms;
        } }

    }

    public class RoomCleaningReportHeader : ReportHeader<RoomCleaningReport>
    {

    }

    public class RoomCleaningReport : DepartureReport
    {
        /// <summary>
        /// Day is an int here, whereas RoomAccessibilityReport.Day is a DateTime.
        /// </summary>
        public int Day { get; set; }
        public string Status { get; set; }
    }
}
