/*
 * Maps Customer contact, tax and display fields as required columns, with links to an address and
 * a customer group.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class CustomerMapping : BaseMapping<Customer, int>
    {
        public CustomerMapping()
        {
            Map(c => c.VatIdentity).Not.Nullable().Length(20);
            Map(c => c.EuVatIdentity).Not.Nullable().Length(20);
            Map(c => c.Email).Not.Nullable().Length(100);
            Map(c => c.Website).Not.Nullable().Length(100);
            Map(c => c.Phone).Not.Nullable().Length(20);
            Map(c => c.Fax).Not.Nullable().Length(20);
            // Default sets the column default in the generated schema; the flag, colour and
            // discount columns all start at 0.
            Map(c => c.IsLocked).Not.Nullable().Default("0");
            Map(c => c.DiagramColor).Not.Nullable().Default("0");
            Map(c => c.Description).Length(1000).Not.Nullable();
            Map(c => c.Shortcut).Not.Nullable().Length(10);
            Map(c => c.Discount).Not.Nullable().Default("0");

            // Address is the only optional reference here: unlike Group it has no Not.Nullable, so
            // a customer may have no address.
            References(c => c.Address);
            References(c => c.Group).Not.Nullable();
        }
    }
}
