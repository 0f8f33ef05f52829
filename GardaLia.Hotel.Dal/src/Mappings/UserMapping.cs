/*
 * Maps User with personal, login and discount columns, required culture and theme references, and
 * roles through UserInRoles, the join table RoleMapping also maps.
 */
using FluentNHibernate.Mapping;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class UserMapping : BaseMapping<User, int>
    {
        public UserMapping()
        {
            Map(c => c.FirstName).Not.Nullable().Length(50);
            Map(c => c.LastName).Not.Nullable().Length(50);
            Map(c => c.Login).Not.Nullable().Length(50);
            Map(c => c.Password).Not.Nullable().Length(15);
            Map(c => c.Description).Not.Nullable().Length(500).Default(string.Empty);
            Map(c => c.CreateDate).Not.Nullable();
            Map(c => c.MaxDiscount).Not.Nullable();
            Map(c => c.IsLocked).Not.Nullable().Default("0");
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");

            // The type arguments fix the referenced entity classes as ApplicationCulture and
            // ApplicationTheme.
            References<ApplicationCulture>(c => c.Culture).Not.Nullable();
            References<ApplicationTheme>(c => c.Theme).Not.Nullable();
            
            // This side is not inverse, so it writes the UserInRoles rows for both mappings;
            // SaveUpdate also saves new roles together with the user.
            HasManyToMany(c => c.UserRoles)
                .Table("UserInRoles")
                .ParentKeyColumn("UserId")
                .ChildKeyColumn("RoleId")
                .Cascade.SaveUpdate();
        }
    }
}
