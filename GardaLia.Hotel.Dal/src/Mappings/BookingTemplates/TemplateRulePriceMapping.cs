using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;

namespace GardaLia.Hotel.Dal.Mappings.BookingTemplates
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="TemplateRulePrice"/>
    /// </summary>
    public class TemplateRulePriceMapping : SubclassMap<TemplateRulePrice>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TemplateRulePriceMapping class
        /// </summary>
        public TemplateRulePriceMapping()
        {
            // Rule prices extend the room price mapping as a subclass; Cascade All saves and
            // deletes their rules together with them.
            HasMany(c => c.Rules)
                .Cascade.All();
        }

        #endregion
    }
}
