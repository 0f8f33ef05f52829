/*
 * Runs AdministrationService, SettingsService and ApplicationHost against the test database shared
 * through DalFixture. The tests cover login by password and locked users, and login uniqueness
 * that excludes the user's own id. They also cover permissions granted through a role's business
 * functions, theme and culture lookups, and saving and reloading the application configuration.
 * All classes in the "Dal" collection share one DalFixture, and xUnit runs them one after another.
 */
using System.Linq;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.Dal.Services;
using Xunit;

namespace GardaLia.Tests.Dal
{
    [Collection("Dal")]
    public class AdministrationTests
    {
        private readonly DalFixture _db;

        public AdministrationTests(DalFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// SaveOrUpdateUser gives the user its Id, which later asserts compare against. Theme and
        /// Culture come from the fixture's seeded rows.
        /// </summary>
        private User NewUser(AdministrationService service, string login, bool isLocked)
        {
            var user = new User { FirstName = "Anna", LastName = "Nowak", Login = login, Password = "pass", Description = "", IsLocked = isLocked, Theme = _db.Theme, Culture = _db.Culture };
            service.SaveOrUpdateUser(user);
            return user;
        }

        [Fact]
        public void LoginFindsTheUserOnlyWithItsPasswordAndShowsALockedOne()
        {
            using (var service = new AdministrationService(_db.Session()))
            {
                // IsUniqueLogin(0, login) below expects this login to belong to the user made
                // here.
                var login = DalFixture.Unique("anna");
                var user = NewUser(service, login, false);
                var locked = NewUser(service, DalFixture.Unique("old"), true);

                Assert.Equal(user.Id, service.Login(login, "pass").Id);
                Assert.Null(service.Login(login, "wrong"));
                // Login still returns a locked user when the password matches, with IsLocked set
                // on it.
                Assert.True(service.Login(locked.Login, "pass").IsLocked);
                Assert.False(service.IsUniqueLogin(0, login));
                // Passing the user's own id leaves that user out, so its own login counts as
                // unique.
                Assert.True(service.IsUniqueLogin(user.Id, login));
            }
        }

        [Fact]
        public void UserHasThePermissionsOfItsRolesBusinessFunctions()
        {
            using (var service = new AdministrationService(_db.Session()))
            {
                var user = NewUser(service, DalFixture.Unique("role"), false);
                var module = new Module { Name = "Bookings" };
                var function = new BusinessFunction { Name = "Edit booking", Number = 7001, Module = module };
                // The module and function are saved and flushed in a separate session before the
                // role that refers to them is saved.
                using (var session = _db.Session())
                {
                    session.Save(module);
                    session.Save(function);
                    session.Flush();
                }
                var role = new Role { Name = DalFixture.Unique("Reception") };
                // Both sides of the role–user link are set on the objects before the role is
                // saved.
                role.Users.Add(user);
                user.UserRoles.Add(role);
                role.BusinessFunctions.Add(function);
                service.SaveOrUpdateRole(role);

                Assert.Equal(role.Id, service.GetUserRoles(user.Id).Single().Id);
                Assert.Contains(service.GetRoles(), c => c.Id == role.Id && c.BusinessFunctions.Count == 1);
                Assert.True(service.HasPermission(user.Id, 7001));
                Assert.False(service.HasPermission(user.Id, 7002));
                // Number 0 is expected to be permitted although the role holds only function 7001.
                Assert.True(service.HasPermission(user.Id, 0));
                // A user with no role lacks 7001 even though the function exists.
                Assert.False(service.HasPermission(NewUser(service, DalFixture.Unique("other"), false).Id, 7001));
            }
        }

        [Fact]
        public void SettingsServiceReadsThemesAndCultures()
        {
            using (var service = new SettingsService(_db.Session()))
            {
                // The fixture database is expected to hold an "Office" theme and a "pl-PL"
                // culture; _db.Theme and _db.Culture are those rows.
                Assert.Contains(service.GetThemes(), c => c.Name == "Office");
                Assert.Contains(service.GetCultures(), c => c.CultureName == "pl-PL");
                Assert.Equal("Office", service.GetThemeById(_db.Theme.Id).Name);
                Assert.Equal("pl-PL", service.GetCultureById(_db.Culture.Id).CultureName);
                // An id that matches no row gives null, not an exception.
                Assert.Null(service.GetThemeById(-1));
            }
        }

        [Fact]
        public void ApplicationConfigurationIsSavedAndLoadedBack()
        {
            // ApplicationHost.Context is used as is, with no session from the fixture, so its
            // configuration comes from the shared database.
            var host = ApplicationHost.Context;
            host.LoadConfiguration();
            // "Garda" is the hotel name expected in the fixture's hotel data.
            Assert.Equal("Garda", host.HotelInfo.HotelName);

            host.Configuration.DiagramTimerValue = 30;
            host.Configuration.ApplicationConfigLocker.BaudRate = 19200;
            host.Configuration.ApplicationConfigDiagramColor.Add(new ApplicationConfigDiagramColor { LabelId = 2, RedColor = 10 });
            host.SaveOrUpdateConfig();
            // Loading again after the save means the values checked below come back through
            // LoadConfiguration.
            host.LoadConfiguration();

            Assert.Equal(30, host.Configuration.DiagramTimerValue);
            Assert.Equal(19200, host.Configuration.ApplicationConfigLocker.BaudRate);
            Assert.Equal(10, host.Configuration.ApplicationConfigDiagramColor.Single(c => c.LabelId == 2).RedColor);
        }
    }
}
