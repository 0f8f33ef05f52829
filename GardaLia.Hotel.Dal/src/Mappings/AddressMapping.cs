/*
 * Maps the Address entity through the shared BaseMapping base, declaring four required string
 * columns with fixed lengths.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class AddressMapping : BaseMapping<Address, int>
    {
        public AddressMapping()
        {
            Map(c => c.City).Not.Nullable().Length(50);
            Map(c => c.Street).Not.Nullable().Length(50);
            Map(c => c.ZipCode).Not.Nullable().Length(10);
            Map(c => c.LocalNumber).Not.Nullable().Length(10);   
        }
    }
}
