/*
 * Finds rooms that can be booked for a date window. One query keeps rooms that are not locked and
 * whose standard is not locked. Two correlated not-exists subqueries then drop any room with an
 * overlapping open, undeleted booking or an overlapping unfixed failure. The rows are narrowed by
 * attributes and then by standards, and collected into a list that is returned after the
 * transaction callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Entities;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Validators;
using NHibernate.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;

namespace GardaLia.Hotel.Dal.Services
{
    /// <summary>
    /// A class, met functies, die specifiek van toepassing zijn voor de betreffende entity.
    /// </summary>
    public partial class BookingService : BaseService, 
        IRoomValidationValidation, 
        IUniqueShortcutService, 
        IUniqueNameService
    {
        public List<Room> FindFreeRooms(SearchRoomCriteria criteria)
        {
            DateTime dateFrom = criteria.DateFrom;
            DateTime dateTo = criteria.DateTo;
            // Filled inside the InTransaction callback and read only after it returns.
            var freeRooms = new List<Room>();
            // The overlap test counts the window's end dates as part of it. For example, a booking
            // from the 10th to the 12th blocks a search from the 12th to the 14th, because
            // dateFrom 12 <= BookingTo 12.
            InTransaction(session =>
            {
                //Venster waarin niet reserveerbare rooms zitten:
                var hasBookingInRangeCriteria =
                            QueryOver.Of<BookingRoomDetail>()
                            .Where(c => 
                                (dateFrom >= c.BookingFrom && dateFrom <= c.BookingTo)
                                || (dateTo >= c.BookingFrom && dateTo <= c.BookingTo)
                                || (dateFrom <= c.BookingFrom && dateTo >= c.BookingTo)
                            )
                            .And(c => !c.IsCompleted)
                            .And(c => c.DeleteStatus == BookingDeleteStatus.None)
                            .Fetch(c => c.Room).Eager
                            .Select(c => c.Room);

                // Uses the same three-way overlap test as the bookings: the start falls inside,
                // the end falls inside, or the failure lies wholly within the window. Only
                // failures not yet fixed block a room.
                var hasFailingBookingInRangeCriteria =
                    QueryOver.Of<RoomFailing>()
                    .Where(c =>
                           (dateFrom >= c.StartDate && dateFrom <= c.EndDate)
                        || (dateTo >= c.StartDate && dateTo <= c.EndDate)
                        || (dateFrom <= c.StartDate && dateTo >= c.EndDate)
                    )
                    .Fetch(c => c.Room)
                    .Eager
                    .And(c => !c.IsFixed)
                    .Select(c => c.Room);

                // Both subqueries correlate on roomAlias.Id, so this alias must stay bound to the
                // outer Room query.
                Room roomAlias = null;
                RoomStandard roomStandard = null;
                //Basic:
                var freeRoomCriteria = session.QueryOver<Room>(() => roomAlias)
                .JoinAlias(() => roomAlias.Standard, () => roomStandard)
                .Where(c =>
                    !c.IsLocked
                    && !roomStandard.IsLocked
                )
                //alle rooms excluden waarop een reservering in de tijdsrange zit
                .WithSubquery.WhereNotExists(hasBookingInRangeCriteria.Where(c => c.Room.Id == roomAlias.Id))
                //alle rooms excluden die gestoord zijn tijdens de reservering
                .WithSubquery.WhereNotExists(hasFailingBookingInRangeCriteria.Where(c => c.Room.Id == roomAlias.Id));

                // At most 1000 rooms are loaded, and the in-memory filters below only see those.
                var result = freeRoomCriteria
                    .Fetch(room => room.Standard)
                    .Eager.Skip(0).Take(1000).List<Room>();

                if (criteria == null)
                {
                    freeRooms.AddRange(result);
                    return;
                }

                var attributeFiltered = FilterRoomsByAttributes(criteria.Attributes, result);

                // Takes the attribute-filtered list, so the two filters narrow the same set one
                // after the other.
                var standardFiltered = FilterRoomsByStandards(criteria.Standards, attributeFiltered);

                freeRooms.AddRange(standardFiltered);
            });

            return freeRooms;
        }
    }
}
