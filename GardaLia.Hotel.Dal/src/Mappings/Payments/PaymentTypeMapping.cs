/*
 * Maps PaymentType with a unique required name, a payment term and flag columns that default to 0.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Mappings.Payments
{
    public class PaymentTypeMapping : BaseMapping<PaymentType, int>
    {
        public PaymentTypeMapping()
        {
            Map(c => c.IsDefault).Not.Nullable().Default("0");
            // The TermInDays column defaults to 7 in the generated schema.
            Map(c => c.TermInDays).Not.Nullable().Default("7");
            // Unique stops two payment types from sharing a name.
            Map(c => c.Name).Not.Nullable().Length(30).Unique();
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");
            Map(c => c.IsLocked).Not.Nullable().Default("0");
        }
    }
}
