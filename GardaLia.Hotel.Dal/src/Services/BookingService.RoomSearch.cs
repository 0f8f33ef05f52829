/*
 * Finds rooms for the booking service: whether a lock number is already taken, whether a building
 * still has rooms, moving a booked room to another room and dates, and listing rooms with no open
 * failure in a date range. The database methods do their work inside InTransaction through a
 * lambda that writes into a captured local, which is returned once the transaction call finishes.
 * Caught exceptions go to HandleExceptionHelper.HandleException and are then rethrown, or wrapped
 * in ChangeRoom. The two static filters work on in-memory room lists and return the input
 * unchanged when given no ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentNHibernate.Data;
using GardaLia.Core;
using GardaLia.Core.Exceptions;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Entities;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Validators;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Transform;

namespace GardaLia.Hotel.Dal.Services
{
    public partial class BookingService : BaseService, IRoomValidationValidation, IUniqueShortcutService, IUniqueNameService
    {
        #region Unique Methods

        /// <summary>
        /// Compares roomNumber against LockNumber, not against the id. The number counts as unique
        /// if no room has it, or if the first room found is the one being edited. Example: room 7
        /// has lock number 101, so (7, 101) gives true and (8, 101) gives false.
        /// </summary>
        public bool IsRoomNumberUnique(int roomId, int roomNumber)
        {
            try
            {
                bool isUnique = false;

                InTransaction(session =>
                {
                    Room room = session.Query<Room>().FirstOrDefault(a => a.LockNumber == roomNumber);

                    isUnique = (room == null) || (room.Id == roomId);
                });

                return isUnique;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw ex;
            }

        }

        #endregion

        #region Check Dependencies Methods

        /// <summary>
        /// Returns true while at least one room still references the building, counted in the
        /// database with RowCount rather than by loading rooms.
        /// </summary>
        private bool CheckBuildingDependencies(int builidingId)
        {
            try
            {
                bool hasRooms = false;

                InTransaction(session =>
                {
                    Room roomAlias = null;
                    Building buildingAlias = null;

                    int rows = session.QueryOver<Room>(() => roomAlias)
                        .JoinAlias(() => roomAlias.Building, () => buildingAlias)
                        .Where(c => c.Building.Id == builidingId && buildingAlias.Id == c.Building.Id)
                        .RowCount();

                    hasRooms = rows > 0;
                });

                return hasRooms;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        #endregion

        #region Used for Search Functionality

        /// <summary>
        /// Points the booking detail at newRoom with the new range and saves it. Only check-ins
        /// that are not checked in, not checked out and not deleted get the new dates; the others
        /// keep their recorded dates.
        /// </summary>
        public void ChangeRoom(BookingRoomDetail bookedRoom, Room oldRoom, Room newRoom, DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                InTransaction(
                    (session) =>
                    {
                        foreach (BookingCheckIn checkIn in bookedRoom.CheckIns)
                        {
                            if (!checkIn.IsCheckedIn && !checkIn.IsCheckedOut && checkIn.DeleteStatus == BookingDeleteStatus.None)
                            {// Change dates for guests not checked in and not checked out
                                checkIn.CheckInDate = dateFrom;
                                checkIn.CheckOutDate = dateTo;
                            }
                        }

                        bookedRoom.BookingFrom = dateFrom;
                        bookedRoom.BookingTo = dateTo;
                        bookedRoom.Room = newRoom;

                        session.SaveOrUpdate(bookedRoom);
                    });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                // Wraps the original exception as the inner exception under the
                // DalRes.ChangeRoomException message.
                throw new Exception(DalRes.ChangeRoomException, ex);
            }
        }

        /// <summary>
        /// Keeps a room only if it has every requested attribute id. Example: for {2, 5}, a room
        /// with {2, 5, 9} is kept and a room with only {2} is dropped. A room whose Id is already
        /// in the result is skipped, so duplicates appear once. With no attribute ids the input is
        /// returned as it is, without that deduplication.
        /// </summary>
        private static IEnumerable<Room> FilterRoomsByAttributes(IEnumerable<int> attributes, IEnumerable<Room> rooms)
        {
            if (attributes.Count() == 0)
            {
                return rooms;
            }

            List<Room> result = new List<Room>();

            foreach (Room room in rooms)
            {
                var roomId = room.Id;
                if (!result.Any(c => c.Id == roomId))
                {
                    bool isMatch = true;
                    foreach (int attributeId in attributes)
                    {
                        if (isMatch == false)
                        {
                            break;
                        }
                        // Local copy of the loop variable that the lambda captures.
                        var searchAttributeId = attributeId;
                        if (!room.Attributes.Any(c => c.Id == searchAttributeId))
                        {
                            isMatch = false;
                        }
                    }

                    if (isMatch)
                    {
                        result.Add(room);
                    }

                }

            }

            return result;
        }

        /// <summary>
        /// Keeps a room if its standard matches any of the ids. Example: for {1, 3}, a room with
        /// standard 3 is kept. The result is materialized with ToList, so it is not re-evaluated
        /// later.
        /// </summary>
        private static IEnumerable<Room> FilterRoomsByStandards(IEnumerable<int> standards, IEnumerable<Room> rooms)
        {
            if (standards.Count() == 0)
            {
                return rooms;
            }

            return rooms.Where(room => standards.Any(standardId => standardId == room.Standard.Id)).ToList();
        }

        public IEnumerable<Room> GetFailuresRooms(DateTime dateFrom, DateTime dateTo, int usedRoomId)
        {
            try
            {
                List<Room> rooms = new List<Room>();

                InTransaction(session =>
                {
                    const int limitRows = 1000;

                    // Selects unfixed failures that overlap the range, in three cases: dateFrom
                    // falls inside the failure, dateTo falls inside it, or the failure lies wholly
                    // within the range. Example: a failure from 10 to 15 overlaps 12–20 through
                    // the first case and 5–20 through the third.
                    QueryOver<RoomFailing, RoomFailing> subqueryRoomFailing = QueryOver.Of<RoomFailing>()
                        .Where(c => dateFrom >= c.StartDate && dateFrom <= c.EndDate
                                    || dateTo >= c.StartDate && dateTo <= c.EndDate
                                    || dateFrom <= c.StartDate && dateTo >= c.EndDate)
                        .And(c => !c.IsFixed).Select(a => a.Room);

                    Room roomAlias = null;
                    RoomStandard roomStandard = null;

                    // Returns unlocked rooms whose standard is also unlocked and that have no
                    // overlapping failure. Failures of usedRoomId are ignored, so the room
                    // currently in use stays in the list. At most 1000 rows are returned.
                    IList<Room> searchRooms = session.QueryOver<Room>(() => roomAlias)
                        .JoinAlias(() => roomAlias.Standard, () => roomStandard)
                        .Where(c => !c.IsLocked && !roomStandard.IsLocked)
                        .WithSubquery.WhereNotExists(subqueryRoomFailing.Where(c => c.Room.Id != usedRoomId && c.Room.Id == roomAlias.Id))
                        .Skip(0)
                        .Take(limitRows)
                        .List();

                    rooms.AddRange(searchRooms);
                });

                return rooms;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Works like GetFailuresRooms without the used-room exception, and uses only the dates
        /// from criteria.
        /// </summary>
        public IEnumerable<Room> GetFreeRoomWithConflictHandler(SearchRoomCriteria criteria)
        {
            DateTime dateFrom = criteria.DateFrom;
            DateTime dateTo = criteria.DateTo;

            try
            {
                List<Room> freeRooms = new List<Room>();

                InTransaction(session =>
                {
                    const int limitRows = 1000;
                    int offset = 0;

                    QueryOver<RoomFailing, RoomFailing> subqueryRoomFailing = QueryOver.Of<RoomFailing>()
                        .Where(c => dateFrom >= c.StartDate && dateFrom <= c.EndDate
                                    || dateTo >= c.StartDate && dateTo <= c.EndDate
                                    || dateFrom <= c.StartDate && dateTo >= c.EndDate)
                        .And(c => !c.IsFixed).Select(a => a.Room);

                    Room roomAlias = null;
                    RoomStandard roomStandard = null;

                    // The offset is fixed at 0, so only the first 1000 matching rooms are
                    // returned.
                    IList<Room> searchRooms = session.QueryOver<Room>(() => roomAlias).JoinAlias(c => c.Standard, () => roomStandard).Where(c => !c.IsLocked && !roomStandard.IsLocked).WithSubquery.WhereNotExists(subqueryRoomFailing.Where(c => c.Room.Id == roomAlias.Id)).Skip(offset).Take(limitRows).List();

                    freeRooms = new List<Room>(searchRooms);

                    return;
                });

                return freeRooms;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        #endregion
    }
}
