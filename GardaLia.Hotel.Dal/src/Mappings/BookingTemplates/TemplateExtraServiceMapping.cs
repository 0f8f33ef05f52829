using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;

namespace GardaLia.Hotel.Dal.Mappings.BookingTemplates
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="TemplateExtraService"/>
    /// </summary>
    public class TemplateExtraServiceMapping : BaseMapping<TemplateExtraService, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TemplateExtraServiceMapping class
        /// </summary>
        public TemplateExtraServiceMapping()
        {
            // The column defaults to 1 so rows added outside the mapping still count one unit of
            // the service.
            Map(c => c.Quantity)
                .Not.Nullable().Default("1");

            // A price of 0 is the default when a row is inserted without one.
            Map(c => c.Price)
                .Not.Nullable().Default("0");


            References(c => c.ExtraService)
                .Not.Nullable();

            // The template header link is nullable, so a service row may exist without a template.
            References(c => c.TemplateHeader);
        }

        #endregion
    }
}
