/*
 * Maps a booking check-in: its dates, flags and values, a required template and room detail, an
 * optional guest, and four child item collections that belong to the check-in.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Mappings.Bookings
{
    public class BookingCheckInMapping:BaseMapping<BookingCheckIn,long>
    {
        public BookingCheckInMapping()
        {
            Map(c => c.RemoteId).Not.Nullable().Default("0");
            Map(c => c.StayValue).Not.Nullable().Default("0");
            Map(c => c.IsPayer).Not.Nullable().Default("0");
            Map(c => c.CheckInDate).Not.Nullable();
            Map(c => c.CheckOutDate).Not.Nullable();
            Map(c => c.IsCheckedIn).Not.Nullable().Default("0");
            Map(c => c.IsCheckedOut).Not.Nullable().Default("0");
            Map(c => c.DeleteStatus).Not.Nullable().CustomType(typeof(BookingDeleteStatus));
            Map(c => c.CardNumber).Not.Nullable().Default("0");


            // Class<TemplateHeader> ties the Template reference to that concrete entity type, and
            // Cascade.None means the template is never saved or deleted through a check-in.
            References(c => c.Template).Not.Nullable().Cascade.None().Class<Dto.BookingTemplates.TemplateHeader>();
            References(c => c.BookingRoomDetail).Not.Nullable();
            References(c => c.Guest).Cascade.None();
            // The Timestamp version column gives optimistic locking: NHibernate checks it on
            // update and fails the flush if another session changed the row first.
            Version(c => c.Version).CustomType("Timestamp");

            // AllDeleteOrphan on each item collection saves and deletes items with the check-in,
            // and deletes from the database any item removed from the collection.
            HasMany(c => c.StayInfo).Cascade.AllDeleteOrphan();
            HasMany(c => c.Meals).Cascade.AllDeleteOrphan();
            HasMany(c => c.ExtraServices).Cascade.AllDeleteOrphan();
            HasMany(c => c.CustomSaleItems).Cascade.AllDeleteOrphan();
        }
    }
}
