using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;

namespace GardaLia.Hotel.Dal.Mappings.BookingTemplates
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="TemplateMealDetail"/>
    /// </summary>
    public class TemplateMealDetailMapping : BaseMapping<TemplateMealDetail, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TemplateMealDetailMapping class
        /// </summary>
        public TemplateMealDetailMapping()
        {
            // Both flags are required, so every meal detail states whether it is the first and
            // whether it is the last meal.
            Map(c => c.IsFirst)
                .Not.Nullable();

            Map(c => c.IsLast)
                .Not.Nullable();


            // A meal detail must point to a meal.
            References(c => c.Meal)
                .Not.Nullable();
        }

        #endregion
    }
}
