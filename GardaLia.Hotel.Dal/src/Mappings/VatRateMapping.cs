/*
 * Maps VatRate with a required creation date, validity range, percentage and name, and a required
 * VatGroup that saving a rate never cascades to.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class VatRateMapping : BaseMapping<VatRate, int>
    {
        public VatRateMapping()
        {
            Map(c => c.CreateDate).Not.Nullable();
            // Both range ends are required, so every rate has a closed validity period.
            Map(c => c.DateFrom).Not.Nullable();
            Map(c => c.DateTo).Not.Nullable();
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");
            Map(c => c.PercentValue).Not.Nullable();
            Map(c => c.Name).Not.Nullable().Length(20);

            References(c => c.VatGroup).Not.Nullable().Cascade.None();
        }
    }
}
