/*
 * Maps application info records: a non-null embedded flag with column default "1" and a required
 * many-to-one reference to a hotel.
 */
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class ApplicationInfoMapping : BaseMapping<ApplicationInfo, int>
    {
        public ApplicationInfoMapping()
        {
            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
            References(c => c.Hotel).Not.Nullable();
        }
    }
}
