using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    #region Using Directives

    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="ExtraService"/>
    /// </summary>
    public class ExtraServiceMapping : BaseMapping<ExtraService, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ExtraServiceMapping class
        /// </summary>
        public ExtraServiceMapping()
        {
            // Name is required and limited to 100 characters.
            Map(c => c.Name)
                .Not.Nullable()
                .Length(100).Default("0");

            // CountingType is stored through the PriceCountingType custom type.
            Map(c => c.CountingType)
                .CustomType(typeof(Enums.PriceCountingType))
                .Not.Default("1");

            Map(c => c.Price)
                .Not.Nullable()
                .Default("0");

            // The product link is optional and never cascaded.
            References(c => c.Product)
                .Cascade.None();
        }

        #endregion
    }
}
