/*
 * Maps products with non-null invoice name, Pkwiu and name (each at most 40 characters), IsLocked,
 * PriceVat and IsRetailSale with column defaults "0", "0" and "1", and required references to
 * Group, Vat and Unit.
 */
using FluentNHibernate.Mapping;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class ProductMapping : BaseMapping<Product, int>
    {
        public ProductMapping()
        {
            Map(c => c.InvoiceName).Not.Nullable().Length(40);
            Map(c => c.IsLocked).Not.Nullable().Default("0");
            Map(c => c.Pkwiu).Not.Nullable().Length(40);
            Map(c => c.PriceVat).Not.Nullable().Default("0");
            Map(c => c.Name).Not.Nullable().Length(40);
            Map(c => c.IsRetailSale).Not.Nullable().Default("1");
            References(c => c.Group).Not.Nullable();
            References(c => c.Vat).Not.Nullable();
            References(c => c.Unit).Not.Nullable();
        }
    }
}
