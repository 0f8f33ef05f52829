/*
 * Maps rule prices to required columns whose database defaults are a zero price, empty rule text
 * and a false no-match flag.
 */
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class RulePriceMapping : BaseMapping<RulePrice, int>
    {
        public RulePriceMapping()
        {
            Map(c => c.Price).Not.Nullable().Default("0");
            Map(c => c.RuleText).Not.Nullable().Length(5000).Default("");
            Map(c => c.IsNoMatch).Not.Nullable().Default("0");
        }
    }
}
