/*
 * Maps an identity document record with a required number and name, while EditedDate and
 * ExpireDate stay nullable, so either may be unknown.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class IdentityGuestMapping : BaseMapping<IdentityGuest, int>
    {
        public IdentityGuestMapping()
        {
            Map(c => c.DocumentNumber).Not.Nullable().Length(50);
            Map(c => c.DocumentName).Not.Nullable().Length(50);
            Map(c => c.EditedDate);
            Map(c => c.ExpireDate);
        }
    }
}
