/*
 * Maps invoice headers; their totals are not stored but summed from the mapped detail lines on
 * each read.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Sale;

namespace GardaLia.Hotel.Dal.Mappings.Sale
{
    public class InvoiceHeaderMapping : BaseMapping<InvoiceHeader, long>
    {
        public InvoiceHeaderMapping()
        {
            Map(c => c.CreateDate).Not.Nullable();
            Map(c => c.DocumentDate).Not.Nullable();
            Map(c => c.SaleDate).Not.Nullable();
            Map(c => c.PaymentTerm).Not.Nullable();
            // The empty-text defaults match what the constructor assigns to Number and
            // Description.
            Map(c => c.Number).Not.Nullable().Length(100).Default("");
            Map(c => c.IsPayed).Not.Nullable();
            Map(c => c.Description).Not.Nullable().Length(5000).Default("");
            Map(c => c.IsDeleted).Not.Nullable().Default("0");
            // DeletedDate and DeletedBy may be null, which matches the constructor, as it sets
            // neither of them.
            Map(c => c.DeletedDate);

            References(c => c.DeletedBy);
            References(c => c.CreatedBy).Not.Nullable();
			References(c => c.Customer).Not.Nullable();
            References(c => c.PaymentType).Not.Nullable();

            // AllDeleteOrphan saves detail lines with the header and deletes any line removed from
            // Details.
            HasMany(c => c.Details).Cascade.AllDeleteOrphan();
        }
    }
}
