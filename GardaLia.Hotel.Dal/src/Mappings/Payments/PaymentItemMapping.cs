/*
 * Maps a payment item with a required creation date, paid flag, price, quantity and VAT percent,
 * plus a required product. It has optional invoice and template header references that are never
 * cascaded, and detail lines that are saved and deleted with the item.
 */
using System.Linq;
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Dto;
using System;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Mappings.Payments
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="PaymentItem"/>
    /// </summary>
    public class PaymentItemMapping : BaseMapping<PaymentItem, Int64>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PaymentItemMapping class
        /// </summary>
        public PaymentItemMapping()
        {
            Map(c => c.CreateDate)
                .Not.Nullable();

            Map(c => c.IsPayedOff)
                .Not.Nullable();

            Map(c => c.Price)
                .Not.Nullable();

            Map(c => c.Quantity)
                .Not.Nullable();

            Map(c => c.VatPercent)
                .Not.Nullable();


            References(c => c.Product)
                .Not.Nullable();

            // The invoice is pinned to InvoiceHeader. Without cascade, attaching an unsaved
            // invoice fails on flush instead of inserting it.
            References(c => c.Invoice).Class<InvoiceHeader>()
                .Cascade.None();


            References(c => c.TemplateHeader).Class<TemplateHeader>()
                .Cascade.None();


            // Cascade.All writes and removes the detail lines together with the item.
            HasMany(c => c.PaymentDetails)
                .Cascade.All();
        }

        #endregion
    }
}
