#pragma warning disable 1591

namespace GardaLia.Hotel.Dal.Services
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using GardaLia.Core;

    using GardaLia.Hotel.Dal.Dto;
    using GardaLia.Hotel.Dal.Dto.Bookings;
    using GardaLia.Hotel.Dal.Responses;
    using GardaLia.Hotel.Dal.Enums;
    using GardaLia.Hotel.Dal.Validators;

    using NHibernate;
    using NHibernate.Criterion;
    using NHibernate.Exceptions;
    using NHibernate.Linq;

    [DataObject]
    public partial class BookingService : BaseService, IRoomValidationValidation, IUniqueShortcutService, IUniqueNameService
    {
        #region Methods (HOUSEKEEPING)
        
        /// <summary>
        /// Gets all BookingRoomDetails that are not completed by housekeeping
        /// </summary>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public List<BookingRoomDetail> GetActiveBookingRooms()
        {
            var roomDetails = new List<BookingRoomDetail>();
            // Reader runs the lambda with a session. Results are copied into a list created
            // outside it so they can be returned after the lambda has run. The room is fetched
            // eagerly so it can be read outside the session.
            InTransaction(session =>
            {
                IList<BookingRoomDetail> domainObjects = session
                .QueryOver<BookingRoomDetail>()
                .Where(c => (!c.IsCompleted && c.DeleteStatus == BookingDeleteStatus.None))
                .Fetch(c => c.Room).Eager.List();
                roomDetails.AddRange(domainObjects);
            });

            return roomDetails;
        }

        #endregion

        #region Methods (INSPECTOR)

        /// <summary>
        /// To allow traffic lighting the calendar for failings, must be only Room Purged or Deactivated
        /// </summary>
        /// <returns>RoomFailing List</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public List<RoomFailing> GetRoomFailings()
        {
            var roomFailings = new List<RoomFailing>();
            InTransaction(session =>
            {
                // Returns every unfixed failing, whatever its date, with its room loaded eagerly.
                IList<RoomFailing> allRoomFailings = session
                .QueryOver<RoomFailing>()
                .Fetch(c => c.Room).Eager
                .And(c => !c.IsFixed)
                .List();
                roomFailings.AddRange(allRoomFailings);
            });
            return roomFailings;
        }

        #endregion

        #region Methods (Front-desk)

        /// <summary>
        /// To allow traffic lighting the calendar for failings, must be only Room Purged or Deactivated
        /// </summary>
        /// <param name="roomDetails">BookingRoomDetail List</param>
        /// <returns>RoomFailing List</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public List<RoomFailing> GetRoomFailings(List<BookingRoomDetail> roomDetails)
        {
            var roomFailings = new List<RoomFailing>();
            InTransaction(session =>
            {
                var query = session.QueryOver<RoomFailing>();
                var anyBooking = Restrictions.Disjunction();
                foreach (var room in roomDetails)
                {
                    DateTime dateFrom = room.BookingFrom;
                    DateTime dateTo = room.BookingTo;
                    var roomId = room.Room.Id;
                    // Each loop pass adds one alternative to a disjunction, so a failing is returned
                    // if it overlaps any booking on the same room. An empty list matches no failing.
                    anyBooking.Add(Restrictions.Where<RoomFailing>(c => c.Room.Id == roomId && (
                        (dateFrom >= c.StartDate && ((DateTime?)dateFrom <= c.EndDate)) || (dateTo >= c.StartDate && ((DateTime?)dateTo <= c.EndDate))
                        || (dateFrom <= c.StartDate && ((DateTime?)dateTo >= c.EndDate))
                    )));
                }
                var allRoomFailings = query
                .Where(anyBooking)
                .Fetch(c => c.Room).Eager
                .And(c => !c.IsFixed)
                .List();

                // AddRange with an empty result would leave the list empty anyway. This check does
                // not change the result.
                if (allRoomFailings.Count > 0)
                {
                    roomFailings.AddRange(allRoomFailings);
                }
            });

            return roomFailings;
        }

        /// <summary>
        /// To allow traffic lighting the calendar for failings, must be only Room Purged or Deactivated
        /// </summary>
        /// <param name="roomId">The room id</param>
        /// <param name="dateFrom">Start date</param>
        /// <param name="dateTo">End date</param>
        /// <returns>RoomFailing</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public RoomFailing GetRoomFailings(DateTime dateFrom, DateTime dateTo, int roomId)
        {
            RoomFailing roomFailing = null;
            InTransaction(session =>
            {
                IQueryOver<RoomFailing, RoomFailing> query = session.QueryOver<RoomFailing>();
                // Overlap test: the period starts inside the failing, ends inside it, or wraps it.
                // EndDate is nullable, and a null EndDate fails every comparison, so an open-ended
                // failing never matches.
                query.Where(c =>
                        (dateFrom >= c.StartDate && ((DateTime?)dateFrom <= c.EndDate)) || (dateTo >= c.StartDate && ((DateTime?)dateTo <= c.EndDate))
                        || (dateFrom <= c.StartDate && ((DateTime?)dateTo >= c.EndDate))
                    );
                // SingleOrDefault throws if more than one unfixed failing of the room overlaps the
                // period, and gives null if none does.
                roomFailing = query.Fetch(c => c.Room).Eager
                        .And(c => !c.IsFixed)
                        .And(c => c.Room.Id == roomId).SingleOrDefault();
            });

            return roomFailing;
        }

        /// <summary>
        /// Gets the active booking room details of a room that overlap the given dates
        /// </summary>
        /// <param name="roomId">The Room Id</param>
        /// <param name="dateFrom">Date From</param>
        /// <param name="dateTo">Date To</param>
        /// <returns>BookingRoomDetail List</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public List<BookingRoomDetail> GetRoomDetails(DateTime dateFrom, DateTime dateTo, int roomId)
        {
            var roomDetails = new List<BookingRoomDetail>();
            InTransaction(session =>
            {
                // Uses the same three-way overlap test as the failing queries. BookingTo is
                // compared without a nullable cast, so here both ends are required.
                IList<BookingRoomDetail> domainObjects = session
                .QueryOver<BookingRoomDetail>()
                .Where(c =>
                        (dateFrom >= c.BookingFrom && (dateFrom <= c.BookingTo)) || (dateTo >= c.BookingFrom && (dateTo <= c.BookingTo))
                        || (dateFrom <= c.BookingFrom && (dateTo >= c.BookingTo))
                    )
                .And(c => (c.Room.Id == roomId))
                    .And(c => (!c.IsCompleted && c.DeleteStatus == BookingDeleteStatus.None))
                    .Fetch(c => c.Room).Eager
                    .List();
                roomDetails.AddRange(domainObjects);
            });

            return roomDetails;
        }

        #endregion
        #region Methods (Admin)

        /// <summary>
        /// Gets the first 50 room standards that are not locked, ordered by name
        /// </summary>
        /// <returns>RoomStandard List</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public List<RoomStandard> GetActiveRoomStandards()
        {
            // Fixed first page: skip 0 rows and take 50 rows by name, so any unlocked standards
            // past the 50th are never returned.
            int maxRecords = 50;
            int startRowIndex = 0;

            var activeRoomStandards = new List<RoomStandard>();
            InTransaction(session =>
            {
                IList<RoomStandard> roomStandards = session.QueryOver<RoomStandard>()
                    .Where(standard => (standard.IsLocked == false))
                    .OrderBy(c => c.Name).Asc
                    .Skip(startRowIndex).Take(maxRecords).List();
                activeRoomStandards.AddRange(roomStandards);
            });
            return activeRoomStandards;
        }

        /// <summary>
        /// Returns every standard, locked ones included, ordered by name.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public List<RoomStandard> GetRoomStandards()
        {
            var roomStandards = new List<RoomStandard>();
            InTransaction(session =>
            {
                IList<RoomStandard> allRoomStandards = session
                .QueryOver<RoomStandard>()
                .OrderBy(c => c.Name).Asc
                .List();
                roomStandards.AddRange(allRoomStandards);
            });

            return roomStandards;
        }

        /// <summary>
        /// Removes the room with the specified id if no bookings exist
        /// </summary>
        /// <param name="id">The id of the room to be removed</param>       
        public RemoveResponse Remove(int id)
        {
            var removeResponse = new RemoveResponse();

            InTransaction(session =>
            {
                // Load gives a proxy without a select. An id with no row surfaces only later, when
                // the proxy is used or deleted, not here.
                var room = session.Load<Room>(id);
                var isRoomUsed = false;

                // A room counts as used while any booking detail on it is neither completed nor
                // deleted. The same filter picks active details in GetActiveBookingRooms and
                // GetRoomDetails.
                isRoomUsed = session.Query<BookingRoomDetail>().Any(c => c.Room.Id == room.Id && c.DeleteStatus == BookingDeleteStatus.None && !c.IsCompleted);
                if (!isRoomUsed)
                {
                    // Runs only when no active booking was found, which saves a second query. A
                    // failing with no room is skipped explicitly.
                    isRoomUsed = session.Query<RoomFailing>().Any(c => (c.Room != null && c.Room.Id == room.Id && !c.IsFixed));
                }
                
                // When the room is in use nothing is deleted, and the response tells so by
                // IsRemoved staying false.
                if (!isRoomUsed)
                {
                    session.Delete(room);
                    removeResponse.IsRemoved = true;
                }
            });

            return removeResponse;
        }

        /// <summary>
        /// Gets the first 500 rooms ordered by lock number
        /// </summary>
        /// <returns>Room List</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public List<Room> GetRooms()
        {
            var rooms = new List<Room>();
            InTransaction(session =>
            {
                // FetchMany on Attributes joins the collection into the same select, so Skip and
                // Take act on joined rows, not on rooms. A room with several attributes uses
                // several of the 500 rows, and a room may come back with only part of its
                // attributes.
                var allRooms = session.Query<Room>()
                    .Fetch(c => c.Standard).Fetch(c => c.Building).FetchMany(c => c.Attributes)
                    .OrderBy(c => c.LockNumber).Skip(0).Take(500).ToList();
                rooms.AddRange(allRooms);
            });
            return rooms;
        }

        /// <summary>
        /// Gets rooms ordered by lock number
        /// </summary>
        /// <param name="startRowIndex">Instructs the service on the row to return from</param>
        /// <param name="maxRecords">The maximum number of rows to be requested</param>       
        /// <returns>
        /// A Room list is returned containing room properties
        /// </returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public List<Room> GetActiveRooms(int maxRecords, int startRowIndex)
        {
            var activeRooms = new List<Room>();
            InTransaction(session =>
            {
                // Same joined fetch as GetRooms, so startRowIndex and maxRecords count joined rows
                // rather than rooms. For example, maxRecords 10 with rooms of 3 attributes each
                // returns about 4 rooms.
                var rooms = session.Query<Room>()
                    .FetchMany(c => c.Attributes).Fetch(c => c.Standard).Fetch(c => c.Building)
                    .OrderBy( c => c.LockNumber ).Skip(startRowIndex).Take(maxRecords).ToList();
                activeRooms.AddRange(rooms);
            });
            return activeRooms;
        }
        #endregion
    }
}
#pragma warning restore 1591
