/*
 * Maps room failings to the database, with every column and reference required, and owns its
 * schedule entries through a cascading collection.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class RoomFailingMapping : BaseMapping<RoomFailing, long>
    {
        public RoomFailingMapping()
        {
            Map(c => c.CreateDate).Not.Nullable();
            Map(c => c.StartDate).Not.Nullable();
            Map(c => c.EndDate).Not.Nullable();
            Map(c => c.Description).Not.Nullable().Length(1000);
            Map(c => c.Repairman).Not.Nullable();
            Map(c => c.RepairmanContact).Not.Nullable();
            Map(c => c.IsFixed).Not.Nullable();
            References(c => c.User).Not.Nullable();
            References(c => c.Room).Not.Nullable();
            // Inverse leaves the link column to the schedule side, and Cascade.All saves and
            // deletes schedule entries together with the failing.
            HasMany(c => c.Schedule).Inverse().Cascade.All();
        }
    }
}
