/*
 * Maps RoomStandard with a name, a shortcut and bed counts, defaulting to one standard bed and no
 * rollaway beds, plus a required link through HoteInfo.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class RoomStandardMapping : BaseMapping<RoomStandard, int>
    {
        public RoomStandardMapping()
        {
            Map(c=>c.IsLocked).Not.Nullable().Default("0");
            Map(c=>c.Name).Not.Nullable().Length(30);
            Map(c=>c.Shortcut).Not.Nullable().Length(15);
            Map(c=>c.StandardBeds).Not.Nullable().Default("1");
            Map(c=>c.RollawayBeds).Not.Nullable().Default("0");

            References(c => c.HoteInfo).Not.Nullable();
        }
    }
}
