/*
 * Maps Guest as a subclass with name, sex, child and ID card columns and three optional
 * references.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class GuestMapping : SubclassMap<Guest>
    {
        public GuestMapping()
        {
            Map(c => c.FirstName).Not.Nullable().Length(50);
            Map(c => c.LastName).Not.Nullable().Length(150);
            Map(c => c.IsFemale).Not.Nullable();
            Map(c => c.IsChild).Not.Nullable();
            // BirthDay is the only nullable own column here, so a guest may be stored without a
            // birth date.
            Map(c => c.BirthDay);
            Map(c => c.IdentityCardNumber).Not.Nullable().Length(20);
            
            References(c => c.IdentityGuest);
            References(c => c.Nationality);
            References(c => c.GuestCompany);
        }
    }
}
