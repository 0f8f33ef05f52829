/*
 * Maps application cultures to the database: non-null culture name (max 10 characters), name (max
 * 150) and embedded flag with column default "1".
 */
using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class ApplicationCultureMapping : BaseMapping<ApplicationCulture, int>
    {
        public ApplicationCultureMapping()
        {
            Map(c => c.CultureName).Not.Nullable().Length(10);
            Map(c => c.Name).Not.Nullable().Length(150);
            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
        }
    }
}
