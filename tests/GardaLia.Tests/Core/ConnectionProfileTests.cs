/*
 * Checks the connection profiles that XmlConfigurationHelper keeps in a configuration file. Two
 * profiles are saved, both marked default, and the test expects the file never to hold the plain
 * password. Reading them back must give the user and password intact and ids 1 and 2, and Second
 * as the default. A name that differs only in letter case is refused, and deleting a profile
 * removes it. ConfigFileName is static, so it is pointed at a fresh temporary file before any
 * other helper call, and every later call reads and writes that file.
 */
using System.IO;
using System.Linq;
using GardaLia.Core.XmlConfiguration;
using Xunit;

namespace GardaLia.Tests.Core
{
    public class ConnectionProfileTests
    {
        /// <summary>
        /// The UserConnections element starts empty, so the two saves below are expected to get ids
        /// 1 and 2.
        /// </summary>
        private const string AppConfig = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <UserConnectionStrings>
    <UserConnections />
  </UserConnectionStrings>
  <appSettings>
    <add key=""version"" value=""1.0"" />
  </appSettings>
</configuration>";

        private static XmlUserConnectionElement Profile(string name, bool isDefault)
        {
            return new XmlUserConnectionElement
            {
                Name = name, IsDefault = isDefault, User = "sa", Password = "p@ss",
                Server = "db", Instance = "", Database = "hotel", IsTrustedConnection = false
            };
        }

        [Fact]
        public void ProfilesAreSavedEncryptedReadBackKeepOneDefaultRefuseDuplicatesAndDelete()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, AppConfig);
            XmlConfigurationHelper.ConfigFileName = path;

            XmlConfigurationHelper.SaveConnection(Profile("First", true));
            // Saving a second default profile makes it the one GetDefaultConnection returns, so
            // only the latest default wins.
            XmlConfigurationHelper.SaveConnection(Profile("Second", true));

            Assert.DoesNotContain("p@ss", File.ReadAllText(path));
            var profiles = XmlConfigurationHelper.GetConnectionStrings();
            Assert.Equal(new[] { 1, 2 }, profiles.Select(c => c.Id));
            Assert.All(profiles, c => Assert.Equal(("sa", "p@ss"), (c.User, c.Password)));
            Assert.Equal("Second", XmlConfigurationHelper.GetDefaultConnection().Name);
            // Instance is empty in Profile, so the expected string has just "Server=db" with
            // nothing after the server name.
            Assert.Equal("Server=db; Database=hotel; User Id=sa; Password=p@ss;",
                         XmlConfigurationHelper.GetSqlConnectionString(profiles[0]));

            Assert.Equal(XmlUserConnectionValidationResult.DuplicateConnectionName,
                         XmlConfigurationHelper.IsValid(Profile("first", false)));
            // SaveConnection gets no error back for the duplicate; the check is that the count
            // stays at 2.
            XmlConfigurationHelper.SaveConnection(Profile("FIRST", false));
            Assert.Equal(2, XmlConfigurationHelper.GetConnectionStrings().Count);

            // profiles[0] is First (id 1), so only Second is left afterwards.
            XmlConfigurationHelper.DeleteConnection(profiles[0]);
            Assert.Equal("Second", XmlConfigurationHelper.GetConnectionStrings().Single().Name);
        }
    }
}
