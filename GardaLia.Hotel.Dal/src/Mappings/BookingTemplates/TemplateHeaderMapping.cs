/*
 * Declares how booking template headers are stored through Fluent NHibernate. Most scalar columns
 * are NOT NULL with schema defaults, and the discount type is held as an enum column. The meal
 * header and the next template are references that are never cascaded. Room standards and services
 * are collections that are saved, updated and deleted together with the header.
 */
using System;
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Mappings.BookingTemplates
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="TemplateHeader"/>
    /// </summary>
    public class TemplateHeaderMapping : BaseMapping<TemplateHeader, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TemplateHeaderMapping class
        /// </summary>
        public TemplateHeaderMapping()
        {
            // Name is required and limited to 40 characters in the generated schema.
            Map(c => c.Name)
                .Not.Nullable()
                .Length(40);

            Map(c => c.Shortcut)
                .Nullable()
                .Nullable()
                .Length(15);

            Map(c => c.IsDefault)
                .Not.Nullable().Default("0");

            Map(c => c.IsLockPrice)
                .Not.Nullable().Default("1");

            Map(c => c.IsPriceOpen)
                .Not.Nullable().Default("0");

            // CustomType with the enum type stores the enum's integer value.
            Map(c => c.DiscountType)
                .Not.Nullable()
                .CustomType(typeof(Enums.TemplateCustomerDiscountType));

            Map(c => c.UseDefaultTemplateAfterAllowDates)
                .Not.Nullable().Default("1");

            Map(c => c.GuestCredit)
                .Not.Nullable().Default("0");

            // AllowFrom and AllowTo have no constraints, so both columns accept null.
            Map(c => c.AllowFrom);

            Map(c => c.AllowTo);

            Map(c => c.ReplaceIfNewer)
                .Not.Nullable().Default("0");

            Map(c => c.IsEmbedded)
                .Not.Nullable().Default("0");


            References(c => c.TemplateMealHeader)
                .Cascade.None();

            // This references another TemplateHeader. Because nothing is cascaded, the next
            // template must already be persisted before this header is flushed, or NHibernate
            // throws a transient-object error.
            References(c => c.NextTemplate).Class<TemplateHeader>().Cascade.None();

            // Cascade.All saves, updates and deletes room standards along with the header.
            HasMany(c => c.TemplateRoomStandards)
                .Cascade.All();


            HasMany(c => c.TemplateServices)
                .Cascade.All();
        }

        #endregion
    }
}
