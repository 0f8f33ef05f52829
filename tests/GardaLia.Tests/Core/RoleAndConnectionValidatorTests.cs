/*
 * Checks RoleValidator against a fake name service in which only "Reception" is taken. A role
 * passes only with a unique name and at least one ticked business function. The test also checks
 * ConnectionElementValidator, which asks for a user and password only when the connection is not
 * trusted.
 */
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Validators;
using GardaLia.Core.XmlConfiguration;
using Xunit;

namespace GardaLia.Tests.Core
{
    public class RoleAndConnectionValidatorTests
    {
        /// <summary>
        /// IsUniqueName answers false only for "Reception"; the other members never come into play
        /// here.
        /// </summary>
        private class RoleNames : IUniqueNameService
        {
            public bool IsUniqueName<T>(int id, string name) where T : BaseEntity<int> { return name != "Reception"; }
            public bool IsUniqueLogin(int id, string login) { return true; }
            public bool HasDefault<T>(int id) where T : BaseEntity<int> { return false; }
            public T GetDefault<T>() where T : BaseEntity<int> { return null; }
        }

        /// <summary>
        /// Each role gets one business function with id 1, ticked or not, so the tick alone decides
        /// that rule.
        /// </summary>
        private static Role NewRole(string name, bool ticked)
        {
            var role = new Role { Name = name };
            role.BusinessFunctions.Add(new BusinessFunction { Id = 1, IsSelected = ticked });
            return role;
        }

        [Fact]
        public void RoleNeedsAUniqueNameAndATickedFunction()
        {
            var validator = new RoleValidator(new RoleNames());
            Assert.True(validator.Validate(NewRole("Cleaning", true)).IsValid);
            // The role screen lists unticked functions too; they do not count.
            Assert.False(validator.Validate(NewRole("Cleaning", false)).IsValid);
            // The failure is expected on the Name property, not on the business functions, because
            // the function is ticked.
            Assert.Contains(validator.Validate(NewRole("Reception", true)).Errors, e => e.PropertyName == "Name");
        }

        [Fact]
        public void ConnectionNeedsUserAndPasswordOnlyWhenNotTrusted()
        {
            var validator = new ConnectionElementValidator();
            var trusted = new XmlUserConnectionElement { Server = "db01", Database = "hotel", IsTrustedConnection = true };
            Assert.True(validator.Validate(trusted).IsValid);
            trusted.IsTrustedConnection = false;
            // The same object with the trusted flag cleared now gives exactly two errors, which
            // the test name ties to the missing user and password.
            Assert.Equal(2, validator.Validate(trusted).Errors.Count);
        }
    }
}
