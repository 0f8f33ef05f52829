/*
 * Maps application themes to the database with a non-null name of at most 100 characters and an
 * embedded flag whose column default is "1".
 */
using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class ApplicationThemeMapping : BaseMapping<ApplicationTheme, int>
    {
        public ApplicationThemeMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(100);
            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
        }
    }
}
