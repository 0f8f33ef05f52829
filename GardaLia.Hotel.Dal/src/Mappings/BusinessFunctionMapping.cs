/*
 * Maps business functions with a required name (max 100), an embedded flag defaulting to "1", a
 * unique non-null number and a required module, plus roles linked through the
 * BusinessFunctionInRole join table.
 */
using FluentNHibernate.Mapping;
using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class BusinessFunctionMapping : BaseMapping<BusinessFunction, int>
    {
        public BusinessFunctionMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(100);
            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
            Map(c => c.Number).Not.Nullable().Unique();
            References(c => c.Module).Not.Nullable();
            // Cascade.None stops saving or deleting a function from cascading to the Role entities
            // themselves; only the join-table rows follow the collection.
            HasManyToMany(c => c.Roles).Table("BusinessFunctionInRole").ParentKeyColumn("BusinessFunctionId").ChildKeyColumn("RoleId").Cascade.None();
        }
    }
}
