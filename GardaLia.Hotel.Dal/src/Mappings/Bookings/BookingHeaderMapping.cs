/*
 * Maps a booking header: creation data, group and contact text, status flags and a delete status,
 * a required payer type, optional owner and confirm type, and its rooms and history collections.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.Dal.Mappings.Bookings
{
    public class BookingHeaderMapping : BaseMapping<BookingHeader, long>
    {
        public BookingHeaderMapping()
        {
            Map(c => c.CreateDate).Not.Nullable();
            Map(c => c.Number).Not.Nullable();
            Map(c => c.GroupName).Not.Nullable().Length(100).Default(string.Empty);
            Map(c => c.Description).Not.Nullable();
            Map(c => c.Contact).Not.Nullable();
            // ConfirmDate has no Not.Nullable, so the column allows null, unlike the other date
            // here.
            Map(c => c.ConfirmDate);
            Map(c => c.IsOnline).Not.Nullable().Default("0");
            Map(c => c.IsCompleted).Not.Nullable().Default("0");
            Map(c => c.DeleteStatus).Not.Nullable().CustomType(typeof(BookingDeleteStatus));


            References(c => c.PayerType).Not.Nullable();
            References(c => c.Owner).Nullable();
            References(c => c.ConfirmType).Nullable();

            // The Where clause filters in SQL when the collection loads, so rooms whose
            // DeleteStatus is not None never appear in Rooms and have to be queried directly.
            HasMany(c => c.Rooms).Where(c => c.DeleteStatus == BookingDeleteStatus.None);
            HasMany(c => c.History);

        }
    }
}
