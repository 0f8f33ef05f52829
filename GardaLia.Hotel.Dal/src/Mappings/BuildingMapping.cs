/*
 * Maps Building with a unique required name, a required hotel link and owned extra rooms.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class BuildingMapping : BaseMapping<Building, int>
    {
        public BuildingMapping()
        {
            Map(c => c.Name).Not.Nullable().Unique();
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");
            Map(c => c.LockNumber).Not.Nullable();
            
            References(c => c.HotelInfo).Not.Nullable().Cascade.None();
            // Inverse leaves the foreign key to each ExtraRoom, and AllDeleteOrphan deletes an
            // extra room's row once it is removed from the collection.
            HasMany<ExtraRoom>(c => c.ExtraRooms).Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
