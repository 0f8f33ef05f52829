/*
 * Maps Nationality with required name and shortcut columns and two flags, IsDefault and
 * IsEmbedded, whose columns default to 0 in the generated schema.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class NationalityMapping : BaseMapping<Nationality, int>
    {
        public NationalityMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(40);
            Map(c => c.Shortcut).Not.Nullable().Length(10);
            Map(c => c.IsDefault).Not.Nullable().Default("0");
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");
        }
    }
}
