/*
 * Builds a menu file in which some items are denied and some separators are out of place.
 * XmlMenuProvider should prune it for user 1 through the fake permission service. The test also
 * checks that a menu path with no file behind it throws FileNotFoundException.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Menu;
using Xunit;

namespace GardaLia.Tests.Core
{
    public class MenuProviderTests
    {
        /// <summary>
        /// Denies exactly permission id 9 and allows every module, so Users and Secret are the only
        /// items hidden.
        /// </summary>
        private class Permissions : IPermissionService
        {
            public bool HasPermission(int userId, int methodId) { return methodId != 9; }
            public bool HasModule(int moduleId) { return true; }
            public IEnumerable<BusinessFunction> GetBusinessFunctions() { return new BusinessFunction[0]; }
            public BusinessFunction GetBusinessFunctionById(int bfId) { return null; }
        }

        [Fact]
        public void HiddenItemsEmptySubmenusAndStraySeparatorsAreDropped()
        {
            var path = Path.GetTempFileName();
            // Trace: hiding Users leaves sep, sep, Roles, sep, sep, Exit, sep under File. Dropping
            // the leading and trailing separators and merging each pair gives Roles, sep, Exit.
            // Admin loses its only child, Secret, and is removed as an empty submenu.
            File.WriteAllText(path, @"<MainMenu>
  <MenuItem ResourceKey=""File"">
    <MenuItem IsSeparator=""true"" />
    <MenuItem ResourceKey=""Users"" EventId=""3"" PermissionId=""9"" />
    <MenuItem IsSeparator=""true"" />
    <MenuItem ResourceKey=""Roles"" EventId=""4"" PermissionId=""11"" />
    <MenuItem IsSeparator=""true"" />
    <MenuItem IsSeparator=""true"" />
    <MenuItem ResourceKey=""Exit"" EventId=""1"" />
    <MenuItem IsSeparator=""true"" />
  </MenuItem>
  <MenuItem ResourceKey=""Admin"">
    <MenuItem ResourceKey=""Secret"" EventId=""5"" PermissionId=""9"" />
  </MenuItem>
</MainMenu>");

            var menu = new XmlMenuProvider(path, new Permissions()).GetMenu(1);

            var file = Assert.Single(menu.MenuItems);
            // A separator carries no ResourceKey, hence the null in the middle.
            Assert.Equal(new[] { "Roles", null, "Exit" }, file.MenuItems.Select(c => c.ResourceKey));
            Assert.True(file.MenuItems[1].IsSeparator);
            // The missing file is only noticed once the provider is built and asked for a menu.
            Assert.Throws<FileNotFoundException>(() => new XmlMenuProvider(path + ".none", new Permissions()).GetMenu(1));
        }
    }
}
