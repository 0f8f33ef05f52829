using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class ModuleMapping:BaseMapping<Module, int>
    {
        public ModuleMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(50);
            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
            // Child business functions hold the module key; the collection is the inverse
            // side, so the children's own mapping manages that key.
            HasMany(c => c.BusinessFunctions).KeyNullable().Inverse();
        }
    }
}
