/*
 * Maps one room standard entry of a template: an optional product, a required room standard and a
 * required room price. Of these, only the price is cascaded from the entry.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;

namespace GardaLia.Hotel.Dal.Mappings.BookingTemplates
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="TemplateRoomStandard"/>
    /// </summary>
    public class TemplateRoomStandardMapping : BaseMapping<TemplateRoomStandard, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TemplateRoomStandardMapping class
        /// </summary>
        public TemplateRoomStandardMapping()
        {
            // Product is loaded with the entry instead of as a lazy proxy, and it is not cascaded.
            References(c => c.Product)
                .Not.LazyLoad()
                .Cascade.None();

            References(c => c.RoomStandard)
                .Not.Nullable()
                .Cascade.None();

            // The room price is eagerly loaded and owned by the entry, so it is saved and deleted
            // with it.
            References(c => c.TemplateRoomPrice)
                .Not.LazyLoad()
                .Not.Nullable()
                .Cascade.All();
        }

        #endregion
    }
}
