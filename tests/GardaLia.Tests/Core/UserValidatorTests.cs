/*
 * Checks UserValidator with a fake service that refuses only the login "taken". An empty login
 * fails, and a taken login fails on Login. It also checks that UserLogInfoValidator needs a login,
 * a password and a selected connection.
 */
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Validators;
using Xunit;

namespace GardaLia.Tests.Core
{
    public class UserValidatorTests
    {
        private class Logins : IUniqueNameService
        {
            public bool IsUniqueName<T>(int id, string name) where T : BaseEntity<int> { return true; }
            /// <summary>
            /// Uniqueness is faked by login alone; the id argument is ignored.
            /// </summary>
            public bool IsUniqueLogin(int id, string login) { return login != "taken"; }
            public bool HasDefault<T>(int id) where T : BaseEntity<int> { return false; }
            public T GetDefault<T>() where T : BaseEntity<int> { return null; }
        }

        private static User NewUser(string login)
        {
            // Every other required field is filled, so a failure can come only from the login.
            return new User { FirstName = "Anna", LastName = "Nowak", Login = login, Password = "secret" };
        }

        [Fact]
        public void UserNeedsALoginThatNoOtherUserHas()
        {
            var validator = new UserValidator(new Logins());
            Assert.True(validator.Validate(NewUser("anna")).IsValid);
            Assert.False(validator.Validate(NewUser("")).IsValid);
            var taken = validator.Validate(NewUser("taken"));
            Assert.Contains(taken.Errors, e => e.PropertyName == "Login");
        }

        [Fact]
        public void LoginFormNeedsLoginPasswordAndConnection()
        {
            var validator = new UserLogInfoValidator();
            Assert.True(validator.Validate(new UserLoginInfo { Login = "admin", Password = "admin", SelectedConnectionId = 1 }).IsValid);
            // A default UserLoginInfo gives exactly three errors, while the filled one above gives
            // none.
            Assert.Equal(3, validator.Validate(new UserLoginInfo()).Errors.Count);
        }
    }
}
