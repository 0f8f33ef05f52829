/*
 * Maps ProductUnit with required name and shortcut columns of lengths 50 and 10 and an IsEmbedded
 * flag defaulting to 0.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class ProductUnitMapping : BaseMapping<ProductUnit, int>
    {
        public ProductUnitMapping()
        {
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");
            Map(c => c.Name).Not.Nullable().Length(50);
            Map(c => c.Shortcut).Not.Nullable().Length(10);
        }
    }
}
