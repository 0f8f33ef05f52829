/*
 * Builds hotel reports from NHibernate data: the arrivals and departures for a day, the rooms
 * occupied on a day for cleaning, and a per-day room availability grid by room standard. The three
 * day reports each open their own session through SessionManager, load check-in or booked-room
 * rows with eager fetches, and turn each booked room into one report row. The availability report
 * takes active rooms and standards from a BookingService built on the constructor's session, and
 * loads booked rooms and open room failings for the range. It then fills one row per standard per
 * day and derives the summary rows from those rows. GetData returns fixed sample rows in the same
 * layout.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Entities.Reports;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Repositories;

#endregion Using Directives

namespace GardaLia.Hotel.Dal.Services
{
    /// <summary>
    /// Derives from BaseService, whose InTransaction helper runs the two private range queries; the
    /// public day reports use separately opened sessions instead.
    /// </summary>
    public class ReportService : BaseService
    {
        #region private members

        /// <summary>
        /// Supplies the active rooms and room standards that the availability report is built
        /// around.
        /// </summary>
        private BookingService _bookingService;

        #endregion private members

        #region Constructor

        public ReportService(ISession session)
            : base(session)
        {
            // The booking service shares the session handed to this constructor.
            _bookingService = new BookingService(session);
        }

        #endregion Constructor

        #region Public members

        public IEnumerable<ArrivalReport> GetArrivalsReport(DateTime arrivalDate)
        {
            var result = new List<ArrivalReport>();
            // Lazy navigation used below (CheckIns, Room, Standard, Template) has to run before
            // this using block disposes the session, so every report row is built inside it.
            using (var session = SessionManager.OpenSession())
            {
                // The upper bound is 23:59:00 on the arrival day; the lower bound is arrivalDate
                // exactly as passed, so a midnight value covers the whole day and a later time
                // narrows the window.
                DateTime endDay = new DateTime(arrivalDate.Year, arrivalDate.Month, arrivalDate.Day, 23, 59, 0);
                // Keeps undeleted check-in rows arriving that day, unless they are both checked in
                // and checked out; a guest who is checked in but not yet out still appears.
                var admissions = session.Query<BookingCheckIn>()
                    .Where(c => !(c.IsCheckedIn && c.IsCheckedOut) && c.DeleteStatus == BookingDeleteStatus.None
                                && c.CheckInDate >= arrivalDate && c.CheckInDate <= endDay)
                    .Fetch(c => c.BookingRoomDetail)
                    .Fetch(c => c.Guest).ToList();

                foreach (var record in admissions)
                {
                    var bookedRoom = record.BookingRoomDetail;
                    // Each check-in row is one guest, so several rows can point at the same booked
                    // room; only the first one seen makes a report row, and completed or deleted
                    // bookings are skipped.
                    if (result.Any(c => c.Id == bookedRoom.Id) || bookedRoom.IsCompleted || bookedRoom.DeleteStatus != BookingDeleteStatus.None) continue;
                    // A check-in with no guest attached counts as an adult; only linked guests
                    // flagged IsChild count as children.
                    int adultCount = bookedRoom.CheckIns.Count(c => c.Guest == null || (c.Guest != null && !c.Guest.IsChild));
                    int children = bookedRoom.CheckIns.Count(c => c.Guest != null && c.Guest.IsChild);
                    // Nights come from calendar dates only, e.g. BookingFrom on the 10th at 14:00
                    // and BookingTo on the 13th at 10:00 gives 3.
                    int nights = (bookedRoom.BookingTo.Date - bookedRoom.BookingFrom.Date).Days;
                    // Surname comes from whichever check-in row first matched this room, and is
                    // empty when that row has no guest.
                    var surname = record.Guest != null ? record.Guest.LastName : string.Empty;
                    var report = new ArrivalReport()
                    {
                        Id = bookedRoom.Id,
                        ArrivalDate = record.CheckInDate,
                        DepartureDate = record.CheckOutDate,
                        RoomName = bookedRoom.Room.Name,
                        Standard = bookedRoom.Room.Standard.Shortcut,
                        Surname = surname,
                        Template = record.Template.Name,
                        Notes = bookedRoom.Description,
                        AdultCount = adultCount,
                        Children = children,
                        Nights = nights
                    };

                    result.Add(report);
                }
            }
            return result;
        }

        public IEnumerable<DepartureReport> GetDeparturesReport(DateTime departureDate)
        {
            var result = new List<DepartureReport>();

            using (var session = SessionManager.OpenSession())
            {
                // Unlike the arrivals report, the lower bound is taken with .Date, so any time of
                // day on departureDate still covers the whole day.
                DateTime endDay = new DateTime(departureDate.Year, departureDate.Month, departureDate.Day, 23, 59, 0);
                // Same filter and fetches as the arrivals report, but with QueryOver, and matched
                // on CheckOutDate instead of CheckInDate.
                var deaprtures = session.QueryOver<BookingCheckIn>()
                    .Where(c => !(c.IsCheckedIn && c.IsCheckedOut) && c.DeleteStatus == BookingDeleteStatus.None
                                && c.CheckOutDate >= departureDate.Date && c.CheckOutDate <= endDay)
                    .Fetch(c => c.BookingRoomDetail).Eager
                    .Fetch(c => c.Guest).Eager
                    .List();

                foreach (var record in deaprtures)
                {
                    var bookedRoom = record.BookingRoomDetail;
                    // As with arrivals, the first check-in row per booked room wins and completed
                    // or deleted bookings are dropped.
                    if (result.Any(c => c.Id == bookedRoom.Id) || bookedRoom.IsCompleted || bookedRoom.DeleteStatus != BookingDeleteStatus.None) continue;
                    int adultCount = bookedRoom.CheckIns.Count(c => c.Guest == null || (c.Guest != null && !c.Guest.IsChild));
                    int children = bookedRoom.CheckIns.Count(c => c.Guest != null && c.Guest.IsChild);
                    int nights = (bookedRoom.BookingTo.Date - bookedRoom.BookingFrom.Date).Days;
                    var surname = record.Guest != null ? record.Guest.LastName : string.Empty;
                    var report = new DepartureReport()
                    {
                        Id = bookedRoom.Id,
                        ArrivalDate = record.CheckInDate,
                        DepartureDate = record.CheckOutDate,
                        RoomName = bookedRoom.Room.Name,
                        Standard = bookedRoom.Room.Standard.Shortcut,
                        Surname = surname,
                        Template = record.Template.Name,
                        Notes = bookedRoom.Description,
                        AdultCount = adultCount,
                        Children = children,
                        Nights = nights
                    };

                    result.Add(report);
                }
            }
            return result;
        }

        public IEnumerable<RoomCleaningReport> GetBookedRooms(DateTime startDay)
        {
            var result = new List<RoomCleaningReport>();

            using (var session = SessionManager.OpenSession())
            {
                // beginDate is the last minute of startDay and endDate is its midnight. The filter
                // keeps bookings that start by the end of the day and end on or after its start,
                // so both arrival and departure days are included.
                DateTime beginDate = new DateTime(startDay.Year, startDay.Month, startDay.Day, 23, 59, 0);
                DateTime endDate = new DateTime(startDay.Year, startDay.Month, startDay.Day, 0, 0, 0);
                // The query is deferred and runs when the foreach below enumerates it, still
                // inside the open session.
                var bookedRooms = session.Query<BookingRoomDetail>()
                    .Fetch(c => c.BookingHeader)
                    .Fetch(c => c.Room).ThenFetch(c => c.Standard)
                    .Fetch(c => c.Template)
                    .FetchMany(c => c.CheckIns).ThenFetch(c => c.Guest)
                    .Where(c => c.BookingFrom <= beginDate && c.BookingTo >= endDate);

                foreach (var bookedRoom in bookedRooms)
                {
                    // One row per room name, so if two bookings touch the same room on this day
                    // only the first one returned is reported.
                    if (result.Any(c => c.RoomName == bookedRoom.Room.Name) || bookedRoom.IsCompleted || bookedRoom.DeleteStatus != BookingDeleteStatus.None) continue;

                    // The lead guest is the first adult check-in with a linked guest; with none,
                    // the surname is empty.
                    var leadGuest = bookedRoom.CheckIns.FirstOrDefault(c => c.Guest != null && !c.Guest.IsChild);
                    string surname = leadGuest == null ? string.Empty : leadGuest.Guest.DisplayText;
                    int nights = (bookedRoom.BookingTo.Date - bookedRoom.BookingFrom.Date).Days;
                    int day = 0;
                    // Counts whole days from the booking's first date up to startDay, e.g.
                    // BookingFrom on the 10th and startDay on the 12th gives Day = 2. The loop
                    // stops at the booking end whether or not the date was reached.
                    for (DateTime date = bookedRoom.BookingFrom.Date; date <= bookedRoom.BookingTo.Date; date = date.AddDays(1))
                    {
                        if (date == startDay)
                        {
                            break;
                        }
                        day++;
                    }

                    var report = new RoomCleaningReport()
                    {
                        Notes = bookedRoom.Description,
                        AdultCount = bookedRoom.CheckIns.Count(c => c.Guest == null || (c.Guest != null && !c.Guest.IsChild)),
                        Children = bookedRoom.CheckIns.Count(c => c.Guest != null && c.Guest.IsChild),
                        RoomName = bookedRoom.Room.Name,
                        ArrivalDate = bookedRoom.BookingFrom,
                        DepartureDate = bookedRoom.BookingTo,
                        Standard = bookedRoom.Room.Standard.Shortcut,
                        Status = bookedRoom.Room.Status.Name,
                        Surname = surname,
                        Nights = nights,
                        Day = day,
                        Template = bookedRoom.Template.Name
                    };

                    result.Add(report);
                }
            }
            return result;
        }

        public IEnumerable<RoomAccessibilityReport> GetRoomAccessibilityReport(DateTime dateFrom, DateTime dateTo)
        {
            // Labels for the summary rows are read from the DalRes resources.
            var resource = new System.Resources.ResourceManager(typeof(DalRes));

            var result = new List<RoomAccessibilityReport>();
            var rooms = _bookingService.GetActiveRooms();
            var roomStandards = _bookingService.GetActiveRoomStandards();
            // Range-overlapping bookings that are not completed or deleted, with Room eagerly
            // loaded; they feed both the per-standard free counts and the Let totals.
            var bookedRooms = GetBookedRooms(dateFrom, dateTo);
            var roomFailigns = GetRoomFailings(dateFrom, dateTo);

            var roomStandardIds = new List<int>();
            var id = 0;
            // Each active standard gets one row carrying its total active room count, with Order
            // numbered in the sequence the standards come back.
            foreach (var roomStandard in roomStandards)
            {
                var roomStandardId = roomStandard.Id;
                var totalRooms = rooms.Count(c => c.Standard.Id == roomStandardId);
                roomStandardIds.Add(roomStandardId);
                result.Add(new RoomAccessibilityReport() { Name = roomStandard.Name, Order = id++, StandardId = roomStandardId, TotalRooms = totalRooms });
            }
            var totalRoomCount = rooms.Count();
            // The spacer and summary rows use StandardId values from 100000 upward and follow the
            // standards in Order. Each of them sets exactly one flag, except the spacer, which
            // sets none; the flag is how the summary pass finds each row with Single.
            result.Add(new RoomAccessibilityReport() { Name = string.Empty, Order = id++, StandardId = 100000 });
            result.Add(new RoomAccessibilityReport() { Name = resource.GetString("AccessibilityReportAvailableToSell"), Order = id++, StandardId = 100001, IsToSell = true });
            result.Add(new RoomAccessibilityReport() { Name = resource.GetString("AccessibilityReportAvailableTotalLet"), Order = id++, StandardId = 100002, IsLet = true });
            result.Add(new RoomAccessibilityReport() { Name = resource.GetString("AccessibilityReportAvailableTotalOutOfService"), Order = id++, StandardId = 100003, IsFailing = true });
            result.Add(new RoomAccessibilityReport() { Name = resource.GetString("AccessibilityReportAvailableTotalRooms"), Order = id++, StandardId = 100004, IsTotalRooms = true });
            result.Add(new RoomAccessibilityReport() { Name = resource.GetString("AccessibilityReportAvailablePercent"), Order = id++, StandardId = 100005, IsPercent = true });

            //Fill data
            //Standard
            var temp = result.ToList();
            // Loops over a copy because rows for later days are appended to result inside the
            // loop, and changing a List while enumerating it throws.
            foreach (var record in temp)
            {

                var date = dateFrom;
                while (date <= dateTo)
                {
                    // The template row itself becomes the dateFrom row; every later day gets a
                    // copy of its layout fields, so there is one row per template per day from
                    // dateFrom to dateTo inclusive.
                    var newRecord = date != dateFrom ? GetNewRecord(record) : record;
                    if (date != dateFrom) result.Add(newRecord);
                    newRecord.Day = date;
                    // Out-of-service count is the number of loaded failings for rooms of this
                    // standard whose start-to-end dates cover the day.
                    newRecord.FailingQuantity = !newRecord.IsSummary
                                                    ? roomFailigns.Where(
                                                        c =>
                                                        c.Room.Standard.Id == record.StandardId &&
                                                        c.StartDate.Date <= date && c.EndDate.Value.Date >= date).
                                                        Count()
                                                    : 0;
                    // To-sell for a standard is free rooms minus failings, e.g. 10 rooms, 3
                    // bookings covering the day and 1 failing gives 6.
                    newRecord.Quantity = newRecord.IsSummary
                                             ? 0
                                             : GetFreeRoomsInStandard(record.StandardId, date, rooms, bookedRooms, roomFailigns) - newRecord.FailingQuantity;
                    date = date.AddDays(1);
                }
            }

            //Summary
            foreach (var record in result)
            {
                // The inner loop runs once for each summary row and rewrites the same per-day
                // totals on every pass.
                if (record.IsSummary)
                {
                    var date = dateFrom;
                    while (date <= dateTo)
                    {
                        // Single assumes exactly one row with this flag for each day, which the
                        // per-day copying above guarantees.
                        var totalRoom = result.Single(c => c.Day == date && c.IsTotalRooms);
                        // Total rooms is the sum of TotalRooms over the non-summary rows for this
                        // day.
                        totalRoom.Quantity = result.Where(c => !c.IsSummary && c.Day == date).Sum(c => c.TotalRooms);

                        var failing = result.Single(c => c.Day == date && c.IsFailing);
                        failing.Quantity = result.Where(c => !c.IsSummary && c.Day == date).Sum(c => c.FailingQuantity);

                        var toSell = result.Single(c => c.Day == date && c.IsToSell);
                        // Available to sell adds up the per-standard Quantity values, which
                        // already have failings subtracted.
                        toSell.Quantity = result.Where(c => !c.IsSummary && c.Day == date).Sum(c => c.Quantity);

                        var let = result.Single(c => c.Day == date && c.IsLet);
                        // Let stops counting a booking on its departure day, because BookingTo is
                        // compared with >. The free-room count uses > as well and treats that day
                        // as free.
                        let.Quantity = bookedRooms.Where(c => c.BookingFrom.Date <= date && c.BookingTo.Date > date).Count();

                        // Occupancy is let rooms over total rooms, e.g. 24 let out of 52 gives
                        // 46.1538, which is rounded to 46.15 below.
                        var percent = (decimal)(let.Quantity.Value / totalRoom.Quantity.Value * 100);

                        var percentRecord = result.Single(c => c.Day == date && c.IsPercent);
                        percentRecord.Quantity = (double)Math.Round(percent, 2);

                        date = date.AddDays(1);
                    }
                }
            }
            return result;
        }

        #endregion Public members

        #region Private members

        /// <summary>
        /// Counts the rooms in the standard minus bookings in that standard occupying the day. A
        /// booking occupies From.Date up to but not including To.Date, so a stay from the 10th to
        /// the 12th uses the 10th and 11th and leaves the room free on the 12th.
        /// </summary>
        private int GetFreeRoomsInStandard(int standardId, DateTime day, IEnumerable<Room> rooms, IEnumerable<BookingRoomDetail> bookedRooms, IEnumerable<RoomFailing> roomFailigns)
        {

            var rooms_ = rooms.Count(c => c.Standard.Id == standardId);
            var brooms = bookedRooms.Where(c => c.Room.Standard.Id == standardId && c.BookingFrom.Date <= day && c.BookingTo.Date > day).Count();

            return rooms_ - brooms;
        }

        private IEnumerable<RoomFailing> GetRoomFailings(DateTime dateFrom, DateTime dateTo)
        {
            IList<RoomFailing> roomFailings = null;
            // The three OR'd tests match any failing whose period overlaps the range: dateFrom
            // inside it, dateTo inside it, or the failing lying wholly within the range. Failings
            // marked IsFixed are left out.
            InTransaction(session =>
                          roomFailings = session.QueryOver<RoomFailing>()
                              .Where(c =>
                                     (dateFrom >= c.StartDate && dateFrom <= c.EndDate) ||
                                     (dateTo >= c.StartDate && dateTo <= c.EndDate) ||
                                     (dateFrom <= c.StartDate && dateTo >= c.EndDate))
                              .Fetch(c => c.Room).Eager
                              .And(c => !c.IsFixed)
                              .List()
                );
            return roomFailings;
        }

        private IEnumerable<BookingRoomDetail> GetBookedRooms(DateTime dateFrom, DateTime dateTo)
        {
            IList<BookingRoomDetail> rooms = null;
            // Uses the same three-way overlap test as the failing query, against BookingFrom and
            // BookingTo. The list is captured by assigning to the outer variable from inside the
            // callback given to InTransaction.
            InTransaction(session =>
                       rooms = session.QueryOver<BookingRoomDetail>()
                           .Where(c =>
                                  (dateFrom >= c.BookingFrom && dateFrom <= c.BookingTo) ||
                                  (dateTo >= c.BookingFrom && dateTo <= c.BookingTo) ||
                                  (dateFrom <= c.BookingFrom && dateTo >= c.BookingTo))
                           .And(c => !c.IsCompleted)
                           .And(c => c.DeleteStatus == BookingDeleteStatus.None)
                           .Fetch(c => c.Room).Eager
                           .List()
                );
            return rooms;
        }

        /// <summary>
        /// Copies only the layout and flag fields; Day, Quantity and FailingQuantity are left for
        /// the caller to set for the new day.
        /// </summary>
        private RoomAccessibilityReport GetNewRecord(RoomAccessibilityReport clone)
        {
            return new RoomAccessibilityReport()
            {
                Name = clone.Name,
                Order = clone.Order,
                StandardId = clone.StandardId,
                TotalRooms = clone.TotalRooms,
                IsFailing = clone.IsFailing,
                IsLet = clone.IsLet,
                IsPercent = clone.IsPercent,
                IsToSell = clone.IsToSell,
                IsTotalRooms = clone.IsTotalRooms
            };
        }

        /// <summary>
        /// Returns hard-coded rows for two consecutive days, in the same order and with the same
        /// labels as the built availability report.
        /// </summary>
        private IEnumerable<RoomAccessibilityReport> GetData()
        {
            var result = new List<RoomAccessibilityReport>();
            DateTime day1 = new DateTime(2013, 8, 27);

            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "SGBASIC", Quantity = 0, Order = 1 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "DBBASIC", Quantity = 6, Order = 2 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "SGSHOWER", Quantity = 1, Order = 3 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "SGENS", Quantity = 3, Order = 4 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "DBENS", Quantity = 13, Order = 5 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "TWENS", Quantity = 2, Order = 6 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "TPENS", Quantity = 3, Order = 7 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "QDENS", Quantity = 0, Order = 8 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = string.Empty, Quantity = null, Order = 9 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "Available to sell", Quantity = 28, Order = 10 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "Total let", Quantity = 24, Order = 11 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "Total out of service", Quantity = 1, Order = 12 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "Total rooms", Quantity = 52, Order = 13 });
            result.Add(new RoomAccessibilityReport() { Day = day1, Name = "% OCC", Quantity = 46.15, Order = 14 });

            DateTime day2 = day1.AddDays(1);

            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "SGBASIC", Quantity = 0, Order = 1 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "DBBASIC", Quantity = 4, Order = 2 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "SGSHOWER", Quantity = 1, Order = 3 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "SGENS", Quantity = 6, Order = 4 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "DBENS", Quantity = 13, Order = 5 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "TWENS", Quantity = 1, Order = 6 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "TPENS", Quantity = 1, Order = 7 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "QDENS", Quantity = 0, Order = 8 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = string.Empty, Quantity = null, Order = 9 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "Available to sell", Quantity = 26, Order = 10 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "Total let", Quantity = 25, Order = 11 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "Total out of service", Quantity = 1, Order = 12 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "Total rooms", Quantity = 52, Order = 13 });
            result.Add(new RoomAccessibilityReport() { Day = day2, Name = "% OCC", Quantity = 49.02, Order = 14 });

            return result;
        }

        #endregion Private members
    }
}
