/*
 * Maps one room's share of a booking: a required date range, a description, a completion flag and
 * a delete status. It references the room, the booking header and the template used, and it holds
 * the check-ins that are still active.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.Dal.Mappings.Bookings
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="BookingRoomDetail"/>
    /// </summary>
    public class BookingRoomDetailMapping : BaseMapping<BookingRoomDetail, long>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BookingRoomDetailMapping class
        /// </summary>
        public BookingRoomDetailMapping()
        {
            Map(c => c.BookingFrom)
                .Not.Nullable();

            Map(c => c.BookingTo)
                .Not.Nullable();

            Map(c => c.Description)
                .Length(1000)
                .Not.Nullable();

            Map(c => c.IsCompleted)
                .Not.Nullable();

            // BookingDeleteStatus is stored as its integer value.
            Map(c => c.DeleteStatus)
                .Not.Nullable()
                .CustomType(typeof(BookingDeleteStatus));

            References(c => c.Room)
                .Not.Nullable();

            References(c => c.BookingHeader)
                .Not.Nullable();

            References(c => c.Template)
                .Not.Nullable();

            // Only check-ins with DeleteStatus 0 and IsCheckedOut 0 are loaded, and other rows
            // never appear here. SaveUpdate cascades saves but not deletes.
            HasMany(c => c.CheckIns)
                .Where("DeleteStatus = 0 and IsCheckedOut = 0")
                .Cascade.SaveUpdate();
        }

        #endregion
    }
}
