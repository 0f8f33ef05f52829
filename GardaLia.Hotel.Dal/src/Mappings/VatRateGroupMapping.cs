/*
 * Maps VAT rate groups, limiting names to one character and defaulting new rows to embedded and
 * not default.
 */
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class VatRateGroupMapping : BaseMapping<VatRateGroup, int>
    {
        public VatRateGroupMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(1);

            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
            Map(c => c.IsDefault).Not.Nullable().Default("0");
        }
    }
}
