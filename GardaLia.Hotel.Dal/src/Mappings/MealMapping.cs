using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="Meal"/>
    /// </summary>
    public class MealMapping : BaseMapping<Meal, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MealMapping class
        /// </summary>
        public MealMapping()
        {
            // Name holds at most 30 characters and Shortcut at most 5.
            Map(c => c.Name).Not.Nullable().Length(30);
            Map(c => c.Shortcut).Not.Nullable().Length(5);
            Map(c => c.SortNumber).Not.Nullable();
           
            // The price rows own the foreign key (Inverse), and a price removed from this
            // collection is deleted as an orphan.
            HasMany(c => c.MealPrices).Inverse().Cascade.AllDeleteOrphan();
        }

        #endregion
    }
}
