/*
 * Maps Room with its own columns, required standard, status and building links, and a many-to-many
 * attribute set.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class RoomMapping : BaseMapping<Room, int>
    {
        public RoomMapping()
        {
            Map(c => c.Floor).Not.Nullable().Default("0");
            Map(c => c.IsLocked).Not.Nullable().Default("0");
            Map(c => c.Name).Not.Nullable().Length(30);
            Map(c => c.LockNumber).Not.Nullable();
            Map(c => c.Description).Not.Nullable().Length(500);
            Map(c => c.ScheduleColor).Not.Nullable().Default("0");

            References(c => c.Standard).Not.Nullable();
            // Cascade.None means saving a room never saves or updates its status or building, so
            // they must be persisted separately.
            References(c => c.Status).Not.Nullable().Cascade.None();
            References(c => c.Building).Not.Nullable().Cascade.None();
            
            // This side is not inverse, so it writes the AttributesInRoom rows; SaveUpdate also
            // saves new attributes along with the room.
            HasManyToMany(c => c.Attributes)
                .Table("AttributesInRoom")
                .ParentKeyColumn("RoomId")
                .ChildKeyColumn("AttributeId")
                .Cascade.SaveUpdate();
        }
    }
}
