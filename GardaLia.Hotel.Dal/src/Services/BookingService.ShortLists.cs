/*
 * Reads small lists and single records through NHibernate for booking work: rooms that are open
 * for use, room failing records, a nationality, today's pending arrivals and departures, and the
 * room detail id of a check-in. Each method declares a local result, fills it inside the lambda
 * passed to InTransaction, and returns it after that call, so the value depends on the callback
 * having run. Query results are copied into new lists with AddRange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;

using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Validators;
using NHibernate.Linq;
using NHibernate.Criterion;

namespace GardaLia.Hotel.Dal.Services
{
    public partial class BookingService : BaseService, IRoomValidationValidation, IUniqueShortcutService, IUniqueNameService
    {
        public List<Room> GetActiveRoomWithContinuousStayRestrictions()
        {
            var activeRooms = new List<Room>();
            this.InTransaction(session =>
            {
                Room roomAlias = null;
                RoomStandard standardAlias = null;
                // Keeps only rooms that are not locked and whose joined standard is not locked,
                // sorted by name. Status is fetched eagerly, and at most the first 500 rows are
                // returned.
                var rooms = session.QueryOver(() => roomAlias)
                    .JoinAlias(c => c.Standard, () => standardAlias)
                    .Where(c => !c.IsLocked && !standardAlias.IsLocked)
                    .OrderBy(c => c.Name)
                    .Asc
                    .Fetch(c => c.Status)
                    .Eager
                    .Skip(0)
                    .Take(500)
                    .List();

                activeRooms.AddRange(rooms);
            });
            return activeRooms;
        }

        public List<RoomFailing> GetFirstOneThousandRoomFailings()
        {
            var roomFailings = new List<RoomFailing>();
            this.InTransaction(session =>
            {
                // User and Room are fetched with each failing. No ordering is applied, so the
                // database decides which 1000 rows come back.
                var roomFailingList = session.Query<RoomFailing>()
                        .Fetch(c => c.User)
                        .Fetch(c => c.Room)
                        .Skip(0)
                        .Take(1000).ToList();

                roomFailings.AddRange(roomFailingList);
            });
            return roomFailings;
        }

        public List<RoomFailing> GetFirstOneThousandRoomFailingsWithOutFixedFailing(int roomId, DateTime dateFrom, DateTime dateTo)
        {
            var roomFailings = new List<RoomFailing>();
            this.InTransaction(session =>
            {
                Room roomAlias = null;
                RoomFailing roomFailingAlias = null;
                // Since && binds tighter than ||, this is three inclusive overlap tests: dateFrom
                // inside the failing, dateTo inside it, or the range covering it. For example, a
                // failing from day 10 to 15 matches 12–20 by the first test and 5–20 by the third.
                // The later And calls apply to the whole OR.
                var roomFailingList = session.QueryOver(() => roomFailingAlias).JoinAlias(c => c.Room, () => roomAlias)
                    .Where(c => dateFrom >= c.StartDate && dateFrom <= c.EndDate || dateTo >= c.StartDate && dateTo <= c.EndDate || dateFrom <= c.StartDate && dateTo >= c.EndDate)
                    .And(c => !c.IsFixed)
                    .And(c => roomAlias.Id == roomId)
                    .Skip(0)
                    .Take(1000).List();

                roomFailings.AddRange(roomFailingList);
            });
            return roomFailings;
        }

        public Nationality GetNationality(int nationalityId)
        {
            Nationality nationality = null;
            this.InTransaction(session =>
            {
                // Yields null when no nationality has this id.
                nationality = session.QueryOver<Nationality>()
                    .Where(c => c.Id == nationalityId)
                    .SingleOrDefault();
            });

            return nationality;
        }

        public List<BookingCheckIn> GetTwentyUnCheckedInArrivals()
        {
            var arrivals = new List<BookingCheckIn>();
            this.InTransaction(session =>
            {
                var currentDate = DateTime.Now.Date;
                // endDay is today at 23:59:00. The <= test therefore also returns earlier, overdue
                // arrivals, but a check-in time after 23:59:00 today is left out.
                var endDay = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 23, 59, 0);
                var arrivalCheckIns = session.QueryOver<BookingCheckIn>()
                .Where(c => !c.IsCheckedIn &&
                !c.IsCheckedOut && c.DeleteStatus == BookingDeleteStatus.None && c.CheckInDate <= endDay)
                .List();

                arrivals.AddRange(arrivalCheckIns);
            });
            return arrivals;
        }

        public List<BookingCheckIn> GetTwentyUnCheckedInDepartures()
        {
            var departures = new List<BookingCheckIn>();
            this.InTransaction(session =>
            {
                var currentDate = DateTime.Now.Date;
                var endDay = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 23, 59, 0);
                // Departures are bookings already checked in but not checked out and not deleted,
                // with a check-out on or before the end of today.
                var departuresCheckOuts = session.QueryOver<BookingCheckIn>()
                .Where(c => c.IsCheckedIn &&
                !c.IsCheckedOut && c.DeleteStatus == BookingDeleteStatus.None && c.CheckOutDate <= endDay)
                .List();

                departures.AddRange(departuresCheckOuts);
            });
            return departures;
        }

        public long GetBookingRoomDetailIdByBookingCheckInId(long bookingDetailId)
        {
            Dto.Bookings.BookingRoomDetail roomDetail = null;
            // Projects the BookingRoomDetail of the check-in whose id matches.
            InTransaction(session => roomDetail = session.QueryOver<BookingCheckIn>()
                .Where(c => c.Id == bookingDetailId)
                .Select(c => c.BookingRoomDetail).SingleOrDefault<Dto.Bookings.BookingRoomDetail>());
            // Returns 0 when no check-in or no detail was found. Otherwise the id is cast to int
            // and then widened back to long.
            return roomDetail == null ? 0 : (int)roomDetail.Id;
        }
    }
}
