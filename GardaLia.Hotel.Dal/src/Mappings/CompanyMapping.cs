/*
 * Maps Company as a subclass in an inheritance mapping, adding one required FullName column.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class CompanyMapping : SubclassMap<Company>
    {
        public CompanyMapping()
        {
            Map(c => c.FullName).Not.Nullable().Length(300);
        }
    }
}
