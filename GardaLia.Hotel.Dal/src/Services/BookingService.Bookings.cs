/*
 * Data-access operations of BookingService for bookings, booking templates, payer and confirm
 * types, guests, extra services and meals, run on NHibernate sessions handed out by InTransaction.
 * Most public methods share one shape: the work runs in a lambda given to InTransaction, results
 * are put into a local list or variable that the lambda captures and are returned after it, and
 * any exception goes to HandleException and is then rethrown. Every change to a booking (plain
 * update, check-in removal, check-out, room removal) ends in SaveBooking. SaveBooking saves the
 * header, its rooms and their check-ins in that order, then writes the header's pending history
 * entries. Check-ins and rooms are removed by setting a status, while templates and template meals
 * are removed with session.Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Core.Exceptions;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;
using NHibernate.Criterion.Lambda;
using NHibernate.Linq;
using NHibernate;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Validators;

namespace GardaLia.Hotel.Dal.Services
{    
    public partial class BookingService : BaseService, IRoomValidationValidation, IUniqueShortcutService, IUniqueNameService
    {        
        
        /// <summary>
        /// Saves the whole booking graph through SaveBooking inside one InTransaction call, so the
        /// header, rooms, check-ins and history entries all go through one session.
        /// </summary>
        public void UpdateBooking(BookingHeader bookingHeader)
        {
            try
            {
                this.InTransaction(session =>SaveBooking(bookingHeader, session));
            }
            catch (Exception exception)
            {
                // HandleException gets the error first. The bare throw then rethrows the same
                // exception object with its original stack trace, so callers still see the
                // failure. Every public method here ends its catch with this pair.
                exception.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Writes a booking header and everything under it through the caller's session. It opens
        /// no transaction itself, so callers run it inside InTransaction. A flag set on a check-in
        /// or room before the call is written because the whole graph from the header down is
        /// saved.
        /// </summary>
        private void SaveBooking(BookingHeader bookingHeader, ISession session)
        {
            ////Cascade-save-or-update error fix.
            var guestsWithoutId = bookingHeader.Rooms.SelectMany(c => c.CheckIns).Where(c => c.Guest != null && c.Guest.Id == 0);
            // A guest whose Id is 0 is detached from its check-in before any save, so the check-in
            // is stored with no guest and this method writes nothing of that guest. The Where is
            // evaluated lazily as the loop walks all rooms' check-ins.
            foreach (var bookingCheckIn in guestsWithoutId)
            {
                bookingCheckIn.Guest = null;
            }

            // The header is saved before its rooms, and the rooms before their check-ins, so each
            // parent is handed to the session before the children that point to it.
            session.SaveOrUpdate(bookingHeader);

            foreach (var roomDetail in bookingHeader.Rooms)
            {
                session.SaveOrUpdate(roomDetail);
                foreach (var checkIn in roomDetail.CheckIns)
                {
                    session.SaveOrUpdate(checkIn);
                }
            }
            
            // The local time is read once, so every history entry written by this save carries the
            // same event time.
            var eventDateAndTime = DateTime.Now;
            var user = ApplicationHost.Context.CurrentUser;
            // Each entry from GetChanges is given the current user only when it has none, the
            // shared event time and a link back to this header, and is then saved.
            var lastHistory = bookingHeader.GetChanges();
            foreach (var item in lastHistory)
            {
                if (item.User == null)
                {
                    item.User = user;
                }
                item.EventDate = eventDateAndTime;
                item.BookingHeader = bookingHeader;
                session.SaveOrUpdate(item);
            }
            // The entries join the header's History collection only after all of them have been
            // saved.
            foreach (var item in lastHistory)
            {
                bookingHeader.History.Add(item);
            }
            // The saved values become the origin the next save compares with, so entries already
            // written are not written again.
            bookingHeader.UpdateHistoryTrace();
        }

        public BookingRoomDetail GetBookingDetailBy(long bookingDetailId)
        {
            try
            {
                // The room with its header, room and check-ins is loaded by GetBookingRoom; null
                // when the id is unknown.
                return this.GetBookingRoom(bookingDetailId);
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }        

        /// <summary>
        /// Derives the next booking number from the count of all booking headers. With 41 headers
        /// the result is 42. With none, the count query yields 0 and the result is 1.
        /// </summary>
        private int GenerateBookingNumber(ISession session)
        {
            var numberOfBookings = session.QueryOver<BookingHeader>()
                                          .ToRowCountQuery()
                                          .SingleOrDefault<int>();
            var number = numberOfBookings + 1;
            return number;
        }

        /// <summary>
        /// Marks the check-in with the given status instead of deleting its row. It then saves the
        /// whole booking the check-in belongs to, so the change is written along with whatever
        /// history GetChanges reports. The check-in must reach its header through
        /// BookingRoomDetail.
        /// </summary>
        public void DeleteCheckIn(BookingCheckIn checkIn, BookingDeleteStatus deleteReason)
        {
            try
            {
                this.InTransaction(session =>
                                       {
                                           // The status is set inside the transaction lambda, just
                                           // before SaveBooking picks it up.
                                           checkIn.DeleteStatus = deleteReason;
                                           SaveBooking(checkIn.BookingRoomDetail.BookingHeader, session);
                                       }
                    );
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }
        
        /// <summary>
        /// Check-out only sets IsCheckedOut. The check-in stays in its room and is saved with the
        /// rest of the booking through SaveBooking.
        /// </summary>
        public void CheckOutGuest(BookingCheckIn checkIn)
        {
            try
            {
                this.InTransaction(session =>
                {
                    checkIn.IsCheckedOut = true;
                    SaveBooking(checkIn.BookingRoomDetail.BookingHeader, session);
                }
                    );
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Applies one status to the room and to every check-in in it, so no check-in is left
        /// active under a removed room. The rows are kept, and the booking is saved through the
        /// room's header.
        /// </summary>
        public void DeleteBookedRoom(BookingRoomDetail deletedRoom, BookingDeleteStatus deleteStatus)
        {
            try
            {
                this.InTransaction(session =>
                {
                    foreach (var checkIn in deletedRoom.CheckIns)
                    {
                        checkIn.DeleteStatus = deleteStatus;
                    }
                    deletedRoom.DeleteStatus = deleteStatus;
                    SaveBooking(deletedRoom.BookingHeader, session);
                }
                    );
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public IEnumerable<TemplateHeader> GetBookingTemplates()
        {
            try
            {
                // The list is filled inside the lambda and returned after InTransaction comes
                // back. All templates are read, with no filter or limit.
                var templates = new List<TemplateHeader>();
                this.InTransaction(session =>
                {
                    var resutlt = session.QueryOver<TemplateHeader>().List();
                    templates.AddRange(resutlt);
                });
                return templates;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Keeps only templates whose allowed range holds the date, with AllowFrom inclusive and
        /// AllowTo exclusive. A template allowed from day 1 to day 10 matches day 1 through day 9
        /// but not day 10.
        /// </summary>
        public IEnumerable<TemplateHeader> GetBookingTemplates(DateTime bookingFrom)
        {
            try
            {
                var templates = new List<TemplateHeader>();
                this.InTransaction(session =>
                {
                    var resutlt = session.QueryOver<TemplateHeader>()
                                         .Where(template => template.AllowFrom <= bookingFrom)
                                         .Where(template => bookingFrom < template.AllowTo)
                                         .List();
                    templates.AddRange(resutlt);
                });
                return templates;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public TemplateHeader GetBookingTemplateById(int id)
        {
            try
            {
                // The template with its room standards, their prices and its meal template is
                // loaded by GetTemplate; null when the id is unknown.
                return this.GetTemplate(id);
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        /// <summary>
        /// The template for the date, else the default one, as GetDefaultTemplate finds it.
        /// </summary>
        public TemplateHeader GetDefaultBookingTemplate(DateTime bookingFrom)
        {
            try
            {
                return this.GetDefaultTemplate(bookingFrom);
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Saves the template header before its room standards, so each standard is written after
        /// the header it belongs to.
        /// </summary>
        public void SaveOrUpdateBookingTemplate(TemplateHeader templateHeader)
        {
            try
            {
                this.InTransaction(session =>
                {
                    session.SaveOrUpdate(templateHeader);
                    foreach (var templateRoomStandard in templateHeader.TemplateRoomStandards)
                    {
                        // A product with Id 0 is cleared from the standard before saving, so the
                        // standard is stored with no product instead of that one.
                        if (templateRoomStandard.Product != null && templateRoomStandard.Product.Id == 0)
                        {
                            templateRoomStandard.Product = null;
                        }
                        session.SaveOrUpdate(templateRoomStandard);
                    }
                });
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public void DeleteTemplate(TemplateHeader template)
        {
            try
            {
                // The flag and the copied Id carry data into and out of the lambda. The exception
                // is raised only after InTransaction has returned.
                bool hasAssingedTemplate = false;
                var templateId = template.Id;
                InTransaction(session =>
                {
                    // Counts the booked rooms that use this template, with no filter on their
                    // DeleteStatus. The template is deleted only when that count is 0, so a
                    // template still named by any booking room row is kept.
                    var result = session.QueryOver<BookingRoomDetail>().Where(p => p.Template.Id == templateId).Fetch(p=>p.Template).Eager.RowCount();
                    if (result == 0)
                    {
                        session.Delete(template);
                    }
                    else
                    {
                        hasAssingedTemplate = true;
                    }
                });
                if (hasAssingedTemplate)
                {
                    // This exception also goes through the catch below, so HandleException sees it
                    // before it is rethrown.
                    throw new InvalidOperationException(DalRes.TemplateDeleteContainsBookings);
                }
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }
                
        public BookingHeader GetBookingById(long bookingId)
        {
            try
            {
                // The header with its rooms is loaded by GetBookingHeader; null when the id is
                // unknown.
                return this.GetBookingHeader(bookingId);
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }
        
        public IEnumerable<BookingDiagramItem> GetScheduleItems()
        {
            try
            {
                // The diagram shows the open failings and the booked rooms, as
                // GetAllFailingBookingItems gathers them.
                return this.GetAllFailingBookingItems();
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Turns each unfixed room failing into a diagram item, so failings can be drawn beside
        /// bookings. IsFailing marks these items, and BookingId holds the failing's own Id.
        /// </summary>
        private IEnumerable<BookingDiagramItem> GetFailingScheduleItems(ISession session)
        {
            // The room is fetched eagerly because its Id is read for every item. The query reads
            // at most 1000 rows, so any further unfixed failings are not returned.
            var failingRooms = session.QueryOver<RoomFailing>()
                                      .Where(c=>!c.IsFixed)
                                      .Fetch(c=>c.Room).Eager
                                      .Skip(0).Take(1000).List();

            var diagramItems = new List<BookingDiagramItem>();
            // EndDate must have a value for every unfixed failing read here, because reading Value
            // of an empty nullable throws InvalidOperationException.
            diagramItems.AddRange(failingRooms.Select(roomFailing => new BookingDiagramItem
                                                                         {
                                                                             BookingFrom = roomFailing.StartDate,
                                                                             BookingId = roomFailing.Id,
                                                                             BookingTo = roomFailing.EndDate.Value,
                                                                             Description = roomFailing.Description,
                                                                             RoomId = roomFailing.Room.Id,
                                                                             IsFailing = true
                                                                         }));
            return diagramItems;
        }

        public IEnumerable<BookingPayerType> GetBookingPayerTypes()
        {
            try
            {
                var bookingPayerTypes = new List<BookingPayerType>();
                this.InTransaction(session =>
                                       {
                                           // At most 100 payer types are read.
                                           var result = session.QueryOver<BookingPayerType>().Skip(0).Take(100).List();
                                           bookingPayerTypes.AddRange(result);
                                       });
                return bookingPayerTypes;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public BookingPayerType GetBookingPayerTypeById(int payerTypeId)
        {
            try
            {
                BookingPayerType payerType = null;
                this.InTransaction(session =>
                                       {
                                           // SingleOrDefault yields null when no payer type has
                                           // the Id, and the method then returns null.
                                           payerType = session.QueryOver<BookingPayerType>()
                                                              .Where(c => c.Id == payerTypeId)
                                                              .SingleOrDefault();
                                       });
                return payerType;
            }
            catch (Exception exception)
            {

                exception.HandleException();
                throw;
            }
        }


        public IEnumerable<BookingCheckIn> GetBookingCheckIns()
        {            

            try
            {                
                var checkIns = new List<BookingCheckIn>();
                // Loads every check-in with no filter or limit.
                this.InTransaction(session => checkIns.AddRange(session.QueryOver<BookingCheckIn>().List()));
                return checkIns;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }        

        public IEnumerable<BookingHeader> GetBookings()
        {
            try
            {
                var bookings = new List<BookingHeader>();
                this.InTransaction(
                    session =>
                    {
                        // Returns all booking headers, with no filter or limit.
                        var bookingHeaders = session.QueryOver<BookingHeader>().List();
                        bookings.AddRange(bookingHeaders);
                    });
                
                return bookings;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public void SaveOrUpdateBookingConfirmType(BookingConfirmType bookingConfirmType)
        {
            try
            {
                this.InTransaction(session =>
                {                    
                    session.SaveOrUpdate(bookingConfirmType);
                });
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public IEnumerable<BookingConfirmType> GetBookingConfirmTypes()
        {            
            try
            {
                var confirmTypes = new List<BookingConfirmType>();
                InTransaction(session =>
                {                    
                    // Uses the LINQ provider instead of QueryOver. Skip(0).Take(100) caps the
                    // result at 100 confirm types.
                    var result = session.Query<BookingConfirmType>().Skip(0).Take(100).ToList();
                    confirmTypes.AddRange(result);
                });
                return confirmTypes;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public BookingConfirmType GetBookingConfirmTypeById(int id)
        {            
            try
            {
                BookingConfirmType confirmType = null;
                InTransaction(session =>
                {
                    // Get returns null when no confirm type has the Id, and that null is returned.
                    confirmType = session.Get<BookingConfirmType>(id);
                });
                return confirmType;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        #region Guests
        public IEnumerable<Guest> GetGuests()
        {
            try
            {
                var guests = new List<Guest>();
                this.InTransaction(session =>
                {
                    // Reads at most 1000 guests, in no set order.
                    var result = session.QueryOver<Guest>().Skip(0).Take(1000).List();
                    guests.AddRange(result);
                });

                return guests;
            }

            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public void SaveOrUpdateGuest(Guest guest)
        {
            try
            {
                this.InTransaction(session =>
                {
                    // The guest is saved first, then its address, nationality and identity record
                    // in that order, all through the same session.
                    session.SaveOrUpdate(guest);
                    session.SaveOrUpdate(guest.Address);
                    session.SaveOrUpdate(guest.Nationality);
                    session.SaveOrUpdate(guest.IdentityGuest);
                });
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public IEnumerable<Guest> GetGuestsByCompany(int companyId)
        {
            try
            {
                // Only guests of the given company are returned, with their addresses fetched in
                // the same query.
                var guests = new List<Guest>();
                this.InTransaction(session =>
                {
                    // Orders by last name, then first name.
                    var orderedGuests = session.QueryOver<Guest>()
                                .Where(c => c.GuestCompany.Id == companyId)
                                .Fetch(b => b.Address).Eager
                                .OrderBy(b => b.LastName).Asc
                                .OrderBy(b => b.FirstName).Asc
                                .List();
                    guests.AddRange(orderedGuests);
                });
                return guests;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }
        #endregion Guests

        #region ExtraServices

        public IEnumerable<ExtraService> GetExtraServices()
        {
            try
            {
                var extraServices = new List<ExtraService>();
                this.InTransaction(session =>
                {                    
                    // Loads every extra service with no limit.
                    extraServices.AddRange(session.QueryOver<ExtraService>().List());                    
                });

                return extraServices;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public void SaveOrUpdateExtraService(ExtraService extraService)
        {
            try
            {
                this.InTransaction(session =>
                {
                    session.SaveOrUpdate(extraService);
                });
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        #endregion ExtraServices

        #region Meals

        public void SaveOrUpdateDiet(Diet diet)
        {
            try
            {
                this.InTransaction(session =>
                {
                    // ChangeDefaultModel runs in the same session before the diet is saved, so any
                    // change it makes is part of this transaction.
                    this.ChangeDefaultModel(diet, session);
                    session.SaveOrUpdate(diet);
                });
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }
        
        public IEnumerable<Diet> GetDiets()
        {
            try
            {
                var diets = new List<Diet>();
                this.InTransaction(session =>
                {                    
                    var result = session.QueryOver<Diet>().List();
                    diets.AddRange(result);
                });

                return diets;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }
        
        public IEnumerable<Meal> GetMeals()
        {
            try
            {
                var meals = new List<Meal>();
                this.InTransaction(session =>
                {
                    var result = session.QueryOver<Meal>().List();
                    meals.AddRange(result);
                });

                return meals;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public IEnumerable<TemplateMealHeader> GetTemplateMeals()
        {
            try
            {
                var templateHeader = new List<TemplateMealHeader>();
                this.InTransaction(session =>
                {
                    var result = session.QueryOver<TemplateMealHeader>().List();
                    templateHeader.AddRange(result);
                });

                return templateHeader;
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        public void SaveOrUpdateMeal(Meal model)
        {
            try
            {
                this.InTransaction(session =>
                {                    
                    session.SaveOrUpdate(model);
                });
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Saves the meals that are kept, deletes the marked ones, and saves the header last.
        /// </summary>
        public void SaveOrUpdateTemplateMeal(TemplateMealHeader templateMeal)
        {
            try
            {
                this.InTransaction(session =>
                {
                    // Meals not marked IsDelete are saved first.
                    foreach (var item in templateMeal.Meals.Where(c => !c.IsDelete))
                    {
                        session.SaveOrUpdate(item);
                    }

                    // ToList copies the marked meals before the loop, because the loop removes
                    // them from Meals. Removing items from a collection while enumerating it
                    // directly would throw. With three meals and one marked, two are saved, one is
                    // deleted and removed, and the header is saved holding two.
                    var deletedIntems = templateMeal.Meals.Where(c => (c.IsDelete)).ToList();
                    foreach (var deletedIntem in deletedIntems)
                    {
                        session.Delete(deletedIntem);
                        templateMeal.Meals.Remove(deletedIntem);
                    }
                    
                    // The header is saved after the removal, so its Meals no longer hold the
                    // deleted items.
                    session.SaveOrUpdate(templateMeal);
                });
            }
            catch (Exception exception)
            {
                exception.HandleException();
                throw;
            }
        }
        #endregion Meals
    }
}
