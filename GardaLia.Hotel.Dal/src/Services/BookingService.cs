/*
 * Data access over an NHibernate session for hotel buildings, rooms, room standards and
 * attributes, room failings, status types, nationalities, arrivals and departures, and new
 * bookings. Each public method does its work inside InTransaction from the base class. It passes a
 * lambda that receives a session and copies its result into a local, which is returned after the
 * call. Availability checks build on each other: IsBookingExists combines GetRoomFailingBy and
 * GetBookingDetailBy, and the room searches hand off to FindFreeRooms and GetFailuresRooms. Most
 * methods pass failures to HandleExceptionHelper and then rethrow the same exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using GardaLia.Core;
using GardaLia.Core.Exceptions;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Entities;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Validators;

namespace GardaLia.Hotel.Dal.Services
{
    public partial class BookingService : BaseService, IRoomValidationValidation, IUniqueShortcutService, IUniqueNameService
    {
        private ISession _session;

        #region Ctor

        /// <summary>
        /// The session goes to the base class, which supplies InTransaction, and is also kept in
        /// _session.
        /// </summary>
        public BookingService(ISession session)
            : base(session)
        {
            _session = session;
        }

        #endregion

        #region BuildingService

        /// <summary>
        /// Determines if any rooms exist in the building with the specified builidingId.
        /// </summary>
        /// <param name="builidingId">The builiding id.</param>
        public bool HasRoomsInBuliding(int builidingId)
        {
            try
            {
                var hasRooms = false;

                InTransaction(session =>
                {
                    // The building's rooms are loaded in full and only their count is used, so the
                    // result is true as soon as one room references the building id.
                    var rooms = session.QueryOver<Dto.Room>().Where(elem => elem.Building.Id == builidingId).List();

                    hasRooms = rooms.Count > 0;
                });

                return hasRooms;
            }
            catch (Exception exc)
            {
                // HandleExceptionHelper sees the exception first, and the bare throw then rethrows
                // it with its original stack trace, so callers still get the failure. Every method
                // below with this catch block behaves the same way.
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void SaveOrUpdateBuilding(Dto.Building building)
        {
            try
            {
                InTransaction(session =>
                {
                    // Only a new building is tied to a hotel. It gets the first HotelInfo row the
                    // query returns, or null if there is none. An existing building keeps the
                    // HotelInfo it already has.
                    if (building.IsNew)
                    {
                        building.HotelInfo = session.QueryOver<Dto.HotelInfo>().Take(1).SingleOrDefault();
                    }

                    session.SaveOrUpdate(building);
                });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public IEnumerable<Dto.Building> GetBuildings()
        {
            try
            {
                var buildings = new List<Dto.Building>();

                InTransaction(session =>
                {
                    // At most 50 buildings are returned, starting from the first row, and any
                    // further stored buildings are left out.
                    IList<Dto.Building> buildingsCollection = session.QueryOver<Dto.Building>().Skip(0).Take(50).List();

                    buildings.AddRange(buildingsCollection);
                });

                return buildings;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public Dto.Building GetBuildingById(int buildingId)
        {
            try
            {
                Dto.Building building = null;

                InTransaction(session =>
                {
                    // Get returns null when no building has this id, so callers must handle a null
                    // result.
                    building = session.Get<Dto.Building>(buildingId);
                });

                return building;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }
        #endregion
        #region RoomService

        /// <summary>
        /// Gets the rooms a failing can be put on for selected period: those without an open
        /// failing in it, as GetFailuresRooms finds them.
        /// </summary>
        /// <param name="usedRoomId">
        /// The used room id. Used for modification of booked room search.
        /// </param>
        public IEnumerable<Dto.Room> SearchRoomFailings(DateTime dateFrom, DateTime dateTo, int usedRoomId)
        {
            try
            {
                return GetFailuresRooms(dateFrom, dateTo, usedRoomId);
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        /// <summary>
        /// Gets avaibale rooms for selected period.
        /// </summary>
        public IEnumerable<Dto.Room> SearchRooms(DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                // Passing null criteria makes the three-argument overload build an empty
                // SearchRoomCriteria.
                return SearchRooms(dateFrom, dateTo, null);
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        /// <summary>
        /// Gets avaibale rooms for selected period.
        /// from 00:00:00 to 23:59:59
        /// </summary>
        public IEnumerable<Dto.Room> SearchRooms(DateTime date)
        {
            // The end is the same calendar day at 23:59:59, while the start keeps the time of
            // date. A date at 14:00 searches 14:00 to 23:59:59 of that day, and a date at midnight
            // covers the whole day.
            var dateTo = new DateTime(
                date.Year, date.Month, date.Day, 23, 59, 59);

            return SearchRooms(date, dateTo);
        }

        /// <summary>
        /// Gets avaibale rooms for selected period
        /// in accordance with filter criteria.
        /// </summary>
        public IEnumerable<Dto.Room> SearchRooms(DateTime dateFrom, DateTime dateTo, SearchRoomCriteria criteria)
        {
            try
            {
                // The free rooms are found by FindFreeRooms; without criteria no attribute or
                // standard narrows the result.
                var roomCriteria = criteria ?? new SearchRoomCriteria();
                // The dates are written onto the criteria object itself, so a caller's
                // SearchRoomCriteria comes back with DateFrom and DateTo overwritten by these
                // arguments.
                roomCriteria.DateFrom = dateFrom;
                roomCriteria.DateTo = dateTo;

                return FindFreeRooms(roomCriteria);
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        /// <summary>
        /// Gets the room failing.
        /// </summary>
        public Dto.RoomFailing GetRoomFailingBy(DateTime dateFrom, DateTime dateTo, int roomId)
        {
            Dto.RoomFailing roomFailing = null;

            // Unlike most methods here, there is no catch block, so failures reach the caller
            // without passing through HandleExceptionHelper.
            InTransaction(session =>
            {
                // Overlap uses strict bounds: a failing counts only if it starts before dateTo and
                // ends after dateFrom. A failing ending at 12:00 does not overlap a period
                // starting at 12:00, so back-to-back periods don't conflict.
                bool criteriaIsNotNull = session.QueryOver<Dto.RoomFailing>()
                                .Where(a => a.Room.Id == roomId && a.StartDate < dateTo && a.EndDate > dateFrom)
                                .List().Count > 0;

                if (criteriaIsNotNull)
                {
                    roomFailing = session.QueryOver<Dto.RoomFailing>().Where(a => a.Room.Id == roomId).List().FirstOrDefault();
                }
                else
                {
                    roomFailing = null;
                }

            });

            return roomFailing;
        }

        public IEnumerable<Dto.Bookings.BookingRoomDetail> GetBookingDetailBy(DateTime dateFrom, DateTime dateTo, int roomId)
        {
            // The room's active stays that overlap the period, as GetRoomDetails finds them.
            return GetRoomDetails(dateFrom, dateTo, roomId);
        }

        public bool IsBookingExists(int roomId, DateTime dateFrom, DateTime dateTo, long bookedDetailId = 0)
        {
            Dto.RoomFailing roomFailing = null;

            var searchBookingCollection = new List<BookingRoomDetail>();
            roomFailing = GetRoomFailingBy(dateFrom, dateTo, roomId);
            // The room's stays in the period are gathered into a local list so they can be
            // filtered against bookedDetailId.
            searchBookingCollection.AddRange(GetBookingDetailBy(dateFrom, dateTo, roomId));

            // bookedDetailId lets an edited booking ignore its own detail. If the only overlapping
            // detail has Id 7 and bookedDetailId is 7, the count is 0 and the list is set to null.
            // With the default 0, every detail with a non-zero id counts.
            if (searchBookingCollection.Count(c => c.Id != bookedDetailId) == 0)
            {
                searchBookingCollection = null;
            }


            // The room is taken as occupied if an overlapping failing was found or at least one
            // other booking detail remains.
            return roomFailing != null || searchBookingCollection != null;
        }

        public IEnumerable<Dto.RoomAttribute> GetRoomAttributes()
        {
            try
            {
                var roomAttributes = new List<Dto.RoomAttribute>();

                InTransaction(session =>
                {
                    IList<Dto.RoomAttribute> roomAttributeCollection =
                        session.QueryOver<Dto.RoomAttribute>().Skip(0).Take(500).List();

                    roomAttributes.AddRange(roomAttributeCollection);
                });

                return roomAttributes;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void SaveOrUpdateRoomAttribute(Dto.RoomAttribute roomAttribute)
        {
            try
            {
                InTransaction(session =>
                {
                    // NHibernate picks insert or update from the entity's identifier.
                    session.SaveOrUpdate(roomAttribute);
                });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void SaveOrUpdateRoomStandard(Dto.RoomStandard roomStandard)
        {
            try
            {
                // A standard without a hotel gets the hotel of the current application context
                // before the transaction opens.
                roomStandard.HoteInfo = roomStandard.HoteInfo ?? ApplicationHost.Context.HotelInfo;

                InTransaction(session =>
                {
                    // Newness is read before SaveOrUpdate, because saving a new entity gives it an
                    // identifier and an Id check afterwards would no longer see 0.
                    var needUpdateTemplates = roomStandard.Id == 0;
                    session.SaveOrUpdate(roomStandard);

                    // An update to an existing standard stops here, so template headers are only
                    // touched when a standard is first created.
                    if (!needUpdateTemplates)return;
                    
                    IList<Dto.BookingTemplates.TemplateHeader> templateHeaders =
                        session.QueryOver<Dto.BookingTemplates.TemplateHeader>().List();

                    // Every template header receives one TemplateRoomStandard for the new
                    // standard, holding a fresh TemplateWeekPrice. DeleteRoomStandard later
                    // expects to find this entry with Single.
                    foreach (var templateHeader in templateHeaders)
                    {
                        var templateWeekPrice = new TemplateWeekPrice();
                        var templateStandard = new TemplateRoomStandard {RoomStandard = roomStandard, TemplateRoomPrice = templateWeekPrice};
                        
                        templateHeader.TemplateRoomStandards.Add(templateStandard);
                        session.SaveOrUpdate(templateHeader);
                    }
                });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void DeleteRoomStandard(Dto.RoomStandard roomStandard)
        {
            try
            {
                // The check runs over GetRooms before the transaction. A standard still assigned
                // to any room is refused with RoomStandardDeleteContainsRooms before anything is
                // deleted.
                var hasTemplates = GetRooms().Any(c => c.Standard.Id == roomStandard.Id);
                
                if (hasTemplates)
                {
                    throw new InvalidOperationException(DalRes.RoomStandardDeleteContainsRooms);
                }

                InTransaction(session =>
                    { 
                        IList<Dto.BookingTemplates.TemplateHeader> templateHeaders =
                            session.QueryOver<Dto.BookingTemplates.TemplateHeader>().List();

                        foreach (var templateHeader in templateHeaders)
                        {
                            var collection = templateHeader.TemplateRoomStandards;
                            // Single requires each template header to hold exactly one entry for
                            // this standard. None or several makes it throw
                            // InvalidOperationException inside the transaction.
                            var tmpStandard = collection.Single(c => c.RoomStandard.Id == roomStandard.Id);

                            // The entry is detached from its header and the header is saved before
                            // the entry itself is deleted. The standard is deleted only after all
                            // its template entries are gone.
                            templateHeader.TemplateRoomStandards.Remove(tmpStandard);
                            session.SaveOrUpdate(templateHeader);
                            session.Delete(tmpStandard);
                        }

                        session.Delete(roomStandard);
                    });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void DeleteRoom(Dto.Room room)
        {
            try
            {
                bool isRoomUsed = false;

                InTransaction(session =>
                {
                    // All booking details are loaded and scanned in memory. The flag is set for
                    // any detail whose room id matches, and the scan continues after a match.
                    IList<Dto.Bookings.BookingRoomDetail> bookingRoomDetail = session.QueryOver<Dto.Bookings.BookingRoomDetail>().List();
                    foreach (var detail in bookingRoomDetail)
                    {
                        if (room.Id == detail.Room.Id)
                        {
                            isRoomUsed = true;
                        }
                    }
                });

                // A room that a booking detail references is refused; an unused one is removed.
                if (isRoomUsed)
                {
                    throw new InvalidOperationException(DalRes.RoomDeleteIsUsed);

                }

                // Remove also refuses a room with an open failing.
                if (!Remove(room.Id).IsRemoved)
                {
                    throw new InvalidOperationException(DalRes.RoomDeleteIsUsed);
                }

            }
            catch (Exception exc)
            {

                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void SaveOrUpdateRoom(Dto.Room room)
        {
            try
            {
                InTransaction(session =>
                    {
                        // A new room without a building gets the building with id 1, and every new
                        // room gets the status type with id 1, replacing any status the caller
                        // set. Existing rooms keep both.
                        if (room.IsNew)
                        {
                            room.Building = room.Building ?? session.Get<Dto.Building>(1);
                            room.Status = session.Get<Dto.RoomStatusType>(1);
                        }

                        session.SaveOrUpdate(room);
                    });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public IEnumerable<Dto.Room> GetActiveRooms()
        {
            try
            {
                var activeRooms = new List<Dto.Room>();

                InTransaction(session =>
                {
                    // Only rooms with IsLocked false are returned, and unlike the reference lists
                    // there is no row cap.
                    IList<Dto.Room> roomCollection = session.QueryOver<Dto.Room>().Where(r => r.IsLocked == false).List();

                    activeRooms.AddRange(roomCollection);
                });
                return activeRooms;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public Dto.Room GetRoomById(int roomId)
        {
            try
            {
                Dto.Room room = null;

                InTransaction(session =>
                {
                    // Get returns null when no room has this id.
                    room = session.Get<Dto.Room>(roomId);
                });

                return room;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }
        #endregion
        #region RoomFailing

        public IEnumerable<Dto.RoomFailing> GetRoomFailings(int roomId, DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                var roomFailings = new List<Dto.RoomFailing>();

                InTransaction(session =>
                {
                    // This uses the same strict overlap test as GetRoomFailingBy, but returns
                    // every matching failing of the room rather than one.
                    IList<Dto.RoomFailing> failings = session.QueryOver<Dto.RoomFailing>()
                        .Where(a => a.StartDate < dateTo && a.EndDate > dateFrom && a.Room.Id == roomId)
                        .List();

                    roomFailings.AddRange(failings);
                });

                return roomFailings;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void SaveOrUpdateRoomFailing(Dto.RoomFailing roomFailing)
        {
            try
            {
                InTransaction(session =>
                {
                    if (roomFailing.IsNew)
                    {
                        // CreateDate is stamped once, on first save, and updates keep the stored
                        // value.
                        roomFailing.CreateDate = DateTime.Now;
                    }

                    // Schedule entries are completed before the save, so they are stored with a
                    // user and a link back to this failing.
                    CheckRoomFailings(roomFailing);
                    session.SaveOrUpdate(roomFailing);
                });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void DeleteRoomFailing(Dto.RoomFailing roomFailing)
        {
            try
            {
                InTransaction(session =>
                {
                    session.Delete(roomFailing);
                });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        /// <summary>
        /// Only missing values on each history entry are filled: a null User becomes the current
        /// application user, and a null RoomFailing becomes the failing being saved. Entries that
        /// already have them stay unchanged. No database call is made; only the in-memory graph is
        /// changed.
        /// </summary>
        private void CheckRoomFailings(Dto.RoomFailing roomFailing)
        {
            foreach (Dto.RoomFailingHistory item in roomFailing.Schedule)
            {
                if (item.User == null)
                {
                    item.User = ApplicationHost.Context.CurrentUser;
                }

                if (item.RoomFailing == null)
                {
                    item.RoomFailing = roomFailing;
                }
            }
        }
        #endregion
        #region ReferenceBookService

        #region RoomStatusType

        public Dto.RoomStatusType GetRoomStatusTypeById(int roomStatusTypeId)
        {
            try
            {
                Dto.RoomStatusType statusType = null;

                InTransaction(session =>
                {
                    // Get returns null when no status type has this id.
                    statusType = session.Get<Dto.RoomStatusType>(roomStatusTypeId);
                });

                return statusType;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void SaveOrUpdateRoomStatusType(Dto.RoomStatusType roomStatusType)
        {
            try
            {
                InTransaction(session =>
                {
                    session.SaveOrUpdate(roomStatusType);
                });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public IEnumerable<Dto.RoomStatusType> GetRoomStatusTypes()
        {
            try
            {
                var roomStatusTypes = new List<Dto.RoomStatusType>();

                InTransaction(session =>
                {
                    // The status type list is capped at 50 rows.
                    IList<Dto.RoomStatusType> statusTypesCollection =
                        session.QueryOver<Dto.RoomStatusType>().Skip(0).Take(50).List();

                    roomStatusTypes.AddRange(statusTypesCollection);
                });

                return roomStatusTypes;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }
        #endregion
        #region Nationality

        public IEnumerable<Dto.Nationality> GetNationalities()
        {
            try
            {
                var nationalities = new List<Dto.Nationality>();

                InTransaction(session =>
                {
                    // The nationality list is capped at 100 rows.
                    IList<Dto.Nationality> nationalityCollection =
                        session.QueryOver<Dto.Nationality>()
                                          .Skip(0)
                                          .Take(100)
                                          .List();

                    nationalities.AddRange(nationalityCollection);
                });

                return nationalities;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public Dto.Nationality GetNationalityById(int nationalityId)
        {
            try
            {
                Dto.Nationality nationality = null;

                InTransaction(session =>
                {
                    // Get returns null when no nationality has this id.
                    nationality = session.Get<Dto.Nationality>(nationalityId);
                });

                return nationality;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void SaveOrUpdateNationality(Dto.Nationality nationality)
        {
            try
            {
                InTransaction(session =>
                {
                    // ChangeDefaultModel runs in the same session before the save, so its changes
                    // go out in the same InTransaction call as the nationality.
                    ChangeDefaultModel(nationality, session);
                    session.SaveOrUpdate(nationality);
                });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }
        #endregion
        #endregion
        #region CheckService

        public IEnumerable<BookingCheckIn> GetArrivals()
        {
            try
            {
                var arrivals = new List<BookingCheckIn>();

                InTransaction(session =>
                {
                    // Stays carry the hotel's hours: the whole of today is matched.
                    IEnumerable<BookingCheckIn> arrivalsCollection = session.QueryOver<BookingCheckIn>()
                        .Where(a => a.CheckInDate >= DateTime.Today && a.CheckInDate < DateTime.Today.AddDays(1)).List();

                    arrivals.AddRange(arrivalsCollection);
                });

                return arrivals;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }           
        }

        public IEnumerable<BookingCheckIn> GetDepartures()
        {
            try
            {
                var departures = new List<BookingCheckIn>();

                InTransaction(session =>
                {
                    // As with arrivals, the window runs from today's midnight up to, but not
                    // including, tomorrow's midnight, here on CheckOutDate.
                    IEnumerable<BookingCheckIn> departuresCollection = session.QueryOver<BookingCheckIn>()
                        .Where(a => a.CheckOutDate >= DateTime.Today && a.CheckOutDate < DateTime.Today.AddDays(1)).List();

                    departures.AddRange(departuresCollection);
                });

                return departures;
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }

        public void CheckInGuest(BookingCheckIn checkIn)
        {
            try
            {
                // An already checked-in guest returns early without opening a transaction, so a
                // repeated call saves nothing.
                if (checkIn.IsCheckedIn)
                {
                    return;
                }

                InTransaction(session =>
                    {
                        // The flag is set on the caller's own object and then saved, so the
                        // caller's instance shows the check-in directly.
                        checkIn.IsCheckedIn = true;
                        session.SaveOrUpdate(checkIn);
                    });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }
        #endregion
        #region BookingService

        public void CreateBooking(BookingHeader bookingHeader)
        {
            try
            {
                InTransaction(session =>
                                  {
                                      // The creation log entry is added first, for the current
                                      // user, so it is saved together with the header.
                                      bookingHeader.AddLog(ApplicationHost.Context.CurrentUser, DalRes.BookingHistoryCreateBooking);

                                      // The number is generated with the same session inside the
                                      // transaction, before SaveBooking writes the header.
                                      bookingHeader.Number = GenerateBookingNumber(session);
                                      bookingHeader.CreateDate = DateTime.Now;
                                      // Owner derivation applies only to an unsaved header; one
                                      // that already has an Id keeps its owner as it is.
                                      if (bookingHeader.Id == 0)
                                      {
                                          if (bookingHeader.Owner == null || bookingHeader.Owner.Id == 0)
                                          {
                                              // The owner falls back to the first non-null guest
                                              // across the check-ins of all rooms, in room order.
                                              // If no check-in has a guest, Owner is set to null.
                                              Dto.Guest bookingHeaderOwner = bookingHeader.Rooms
                                                  .SelectMany(c => c.CheckIns)
                                                  .Where(checkIns => checkIns.Guest != null)
                                                  .Select( checkIns => checkIns.Guest)
                                                  .FirstOrDefault();

                                              bookingHeader.Owner = bookingHeaderOwner;
                                          }
                                      }

                                      // SaveBooking writes the header with the same session, so
                                      // the number, creation date, log and owner are stored in one
                                      // InTransaction call.
                                      SaveBooking(bookingHeader, session);
                                  });
            }
            catch (Exception exc)
            {
                HandleExceptionHelper.HandleException(exc);

                throw;
            }
        }
        #endregion
    }
}
