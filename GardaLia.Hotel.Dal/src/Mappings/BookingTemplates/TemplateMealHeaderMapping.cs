using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;

namespace GardaLia.Hotel.Dal.Mappings.BookingTemplates
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="TemplateMealHeader"/>
    /// </summary>
    public class TemplateMealHeaderMapping : BaseMapping<TemplateMealHeader, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TemplateMealHeaderMapping class
        /// </summary>
        public TemplateMealHeaderMapping()
        {

            // Name is required and limited to 50 characters.
            Map(c => c.Name)
                .Not.Nullable().Length(50);

            Map(c => c.CountMealsFromSecondDay)
                .Not.Nullable();

            // Every meal header must name a diet.
            References(c => c.Diet)
                .Not.Nullable();


            // Cascade All saves and deletes the listed meals together with the header.
            HasMany(c => c.Meals)
                .Cascade.All();
        }

        #endregion
    }
}
