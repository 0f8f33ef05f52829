using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;

namespace GardaLia.Hotel.Dal.Mappings.BookingTemplates
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="TemplateRoomPrice"/>
    /// </summary>
    public class TemplateRoomPriceMapping : BaseMapping<TemplateRoomPrice, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TemplateRoomPriceMapping class
        /// </summary>
        public TemplateRoomPriceMapping()
        {
            // Price type is required and stored through the PriceCountingType custom type; rows
            // inserted without a value get 1.
            Map(c => c.RoomPriceType)
                .Not.Nullable()
                .CustomType(typeof (Enums.PriceCountingType))
                .Default("1");
        }

        #endregion
    }
}
