/*
 * Maps the weekly variant of a template price as a subclass in an NHibernate inheritance
 * hierarchy. It adds one required price column for each weekday, and each column has a schema
 * default of 0.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;

namespace GardaLia.Hotel.Dal.Mappings.BookingTemplates
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="TemplateWeekPrice"/>
    /// </summary>
    public class TemplateWeekPriceMapping : SubclassMap<TemplateWeekPrice>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TemplateWeekPriceMapping class
        /// </summary>
        public TemplateWeekPriceMapping()
        {
            // All seven day columns share this shape. The default only applies to inserts made
            // outside NHibernate that leave the column out, so such a row reads 0 for that day.
            Map(c => c.MondayPrice)
                .Not.Nullable().Default("0");

            Map(c => c.TuesdayPrice)
                .Not.Nullable().Default("0");

            Map(c => c.WednesdayPrice)
                .Not.Nullable().Default("0");

            Map(c => c.ThursdayPrice)
                .Not.Nullable().Default("0");

            Map(c => c.FridayPrice)
                .Not.Nullable().Default("0");

            Map(c => c.SaturdayPrice)
                .Not.Nullable().Default("0");

            Map(c => c.SundayPrice)
                .Not.Nullable().Default("0");
        }

        #endregion
    }
}
