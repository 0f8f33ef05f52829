using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="MealPrice"/>
    /// </summary>
    public class MealPriceMapping : BaseMapping<MealPrice, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MealPriceMapping class
        /// </summary>
        public MealPriceMapping()
        {
            Map(c => c.FullPrice).Not.Nullable();
            Map(c => c.HalfPrice).Not.Nullable();

            // Diet and product links are optional; only the meal link is required.
            References(c => c.Diet);
            References(c => c.Product);
            References(c => c.Meal).Not.Nullable();
        }

        #endregion
    }
}
