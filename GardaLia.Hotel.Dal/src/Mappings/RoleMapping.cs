/*
 * Maps Role, its name and flags, and two many-to-many links: to users through UserInRoles and to
 * business functions through BusinessFunctionInRole.
 */
using FluentNHibernate.Mapping;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class RoleMapping : BaseMapping<Role, int>
    {
        public RoleMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(50);
            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
            Map(c => c.IsDefault).Not.Nullable().Default("1");
            
            // Inverse makes UserMapping's side of UserInRoles own the link rows, so adding a user
            // only to Role.Users writes nothing.
            HasManyToMany(c => c.Users)
                .Table("UserInRoles")
                .ParentKeyColumn("RoleId")
                .ChildKeyColumn("UserId")
                .Inverse()
                .Cascade.SaveUpdate();

            HasManyToMany(c => c.BusinessFunctions)
                .Table("BusinessFunctionInRole")
                .ParentKeyColumn("RoleId")
                .ChildKeyColumn("BusinessFunctionId")
                .Cascade.None();
        }
    }
}
