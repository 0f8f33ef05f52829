/*
 * Maps invoice lines but stores only the price with VAT, so the net price, VAT amount and totals
 * are recomputed from PriceVat, Quantity and the referenced rate.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Sale;

namespace GardaLia.Hotel.Dal.Mappings.Sale
{
    public class InvoiceDetailMapping : BaseMapping<InvoiceDetail, long>
    {
        public InvoiceDetailMapping()
        {
            Map(c => c.SaleDate).Not.Nullable();
            Map(c => c.PriceVat).Not.Nullable().Default("0");
            Map(c => c.Quantity).Not.Nullable().Default("1");
            Map(c => c.Content).Not.Nullable().Default("1");
            Map(c => c.Description).Not.Nullable().Length(5000);
	        // Cascade.None means saving a line never saves or changes the referenced rate, unit or
	        // product.
	        References(c => c.Vat).Not.Nullable().Cascade.None();
			References(c => c.Unit).Not.Nullable().Cascade.None();
			References(c => c.Product).Not.Nullable().Cascade.None();
        }
    }
}
