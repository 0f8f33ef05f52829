/*
 * Maps product groups: non-null name (max 30) and description (max 500), and embedded and default
 * flags whose column defaults are both "0".
 */
using FluentNHibernate.Mapping;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class ProductGroupMapping : BaseMapping<ProductGroup, int>
    {
        public ProductGroupMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(30);
            Map(c => c.Description).Not.Nullable().Length(500);
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");
            Map(c => c.IsDefault).Not.Nullable().Default("0");
        }
    }
}
