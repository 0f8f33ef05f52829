/*
 * Reads and writes users, roles and business functions through an NHibernate session, and answers
 * permission checks for a user. Each data method passes a lambda to InTransaction, which fills a
 * local list or variable captured by the lambda, and then returns that value once the call
 * finishes. Failures go to HandleExceptionHelper. Most methods then rethrow, but GetUsers,
 * GetRoles and GetBfs return null if the helper returns normally. HasPermission keeps the business
 * functions of the last user it checked in instance fields, so calls on one instance share that
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Util;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Exceptions;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Services
{
    /// <summary>
    /// Service class for administration.
    /// </summary>
    public class AdministrationService : BaseService, IPermissionService
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrationService"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        public AdministrationService(ISession session)
            : base(session)
        {
        }

        #endregion

        /// <summary>
        /// Gets the user roles.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        public IEnumerable<Role> GetUserRoles(int userId)
        {
            try
            {
                // Declared outside the lambda so the rows copied in by AddRange are still
                // available after InTransaction returns.
                var userRoles = new List<Role>();
                this.InTransaction(session =>
                                   {
                                       Role roleAlias = null;
                                       User userAlias = null;

                                       // Joins each role to its users, keeps only roles linked to
                                       // userId, and caps the result at 200 roles.
                                       IList<Role> result =
                                           session.QueryOver<Role>(() => roleAlias)
                                               .JoinAlias(() => roleAlias.Users, () => userAlias)
                                               .Where(user => userAlias.Id == userId)
                                               .Skip(0)
                                               .Take(200)
                                               .List();
                                       userRoles.AddRange(result);
                                   });
                return userRoles;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                // A bare throw rethrows the same exception with its stack trace after the helper
                // has handled it.
                throw;
            }
        }

        /// <summary>
        /// Gets the user by id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        public User GetUserById(int userId)
        {
            try
            {
                User user = null;
                this.InTransaction(session =>
                                   {
                                       user =
                                           session.QueryOver<User>().Where(u => u.Id == userId).
                                               SingleOrDefault();
                                   });
                return user;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Saves or updates the user.
        /// </summary>
        /// <param name="user">The user.</param>
        public void SaveOrUpdateUser(User user)
        {
            try
            {
                // CreateDate is set only for new users, so an update keeps the date already
                // stored.
                if (user.IsNew)
                {
                    user.CreateDate = DateTime.Now;
                }
                // IsNew is read before SaveOrUpdate runs, so the log says create or update
                // according to the entity's state at the time of the call.
                string message = user.IsNew ? string.Format(DalRes.TraceCreateUser, user.FirstName, user.LastName) : string.Format(DalRes.TraceUpdateUser, user.FirstName, user.LastName);
                Logger.Info(GetUserLogInfo(message));
                this.InTransaction(session => session.SaveOrUpdate(user));
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdateRole(Role role)
        {
            try
            {
                this.InTransaction(session =>
                                       {
                                           // The log entry is written before SaveOrUpdate, so it
                                           // appears even if the save then throws.
                                           string message = role.IsNew ? string.Format(DalRes.TraceCreateRole, role.Name) : string.Format(DalRes.TraceUpdateRole, role.Name);
                                           Logger.Info(GetUserLogInfo(message));
                                           session.SaveOrUpdate(role);
                                       });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void DeleteRole(Role role)
        {

            try
            {
                this.InTransaction(session =>
                {
                    // Logging comes after Delete, so a failed delete leaves no delete trace.
                    session.Delete(role);
                    Logger.Info(GetUserLogInfo(string.Format(DalRes.TraceDeleteRole, role.Name)));
                });
            }
            catch (InvalidOperationException ex)
            {
                // InvalidOperationException goes to a different helper than other exceptions. Its
                // catch must come before the general Exception catch to be reachable. Both paths
                // rethrow.
                HandleExceptionHelper.HandleOnlyErrorMessageException(ex);
                throw;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public User Login(string login, string password)
        {
            try
            {
                User user = null;
                // Matches a user only when both login and password equal the stored values. If
                // nothing matches, user stays null and the method returns null without logging.
                this.InTransaction(session => { user = session.QueryOver<User>().Where(u => u.Login == login && u.Password == password).SingleOrDefault(); });
                if (user == null)
                {
                    return null;
                }
                // A locked account is still returned and only the log message differs, so callers
                // must check IsLocked themselves.
                string message = user.IsLocked ? string.Format(DalRes.TraceUserLoggedInactiveAccount, user.FirstName, user.LastName) : string.Format(DalRes.TraceUserLogged, user.FirstName, user.LastName);
                Logger.Info(message);
                return user;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<User> GetUsers()
        {
            try
            {
                Logger.Debug(GetUserLogInfo(DalRes.TraceGetUserLists));
                var users = new List<User>();
                this.InTransaction(session =>
                {
                    // Skip(0).Take(50) returns at most the first 50 users.
                    IList<User> result = session.QueryOver<User>().Skip(0).Take(50).List();
                    users.AddRange(result);
                });
                return users;
            }
            catch (Exception ex)
            {
                // There is no rethrow here, so if the helper returns, control falls through to
                // return null.
                HandleExceptionHelper.HandleException(ex);
            }
            return null;
        }

        public IEnumerable<Role> GetRoles()
        {
            try
            {
                var roles = new List<Role>();

                this.InTransaction(session =>
                {
                    // FetchMany loads each role's BusinessFunctions in the same query, with at
                    // most 300 roles. The LINQ query is deferred, and AddRange enumerates it
                    // inside the lambda, so it runs within InTransaction.
                    var result = session.Query<Role>().FetchMany(c => c.BusinessFunctions).Take(300);
                    roles.AddRange(result);
                });
                return roles;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
            }
            return null;
        }

        public IEnumerable<BusinessFunction> GetBfs()
        {
            try
            {
                var bfList = new List<BusinessFunction>();

                this.InTransaction(session =>
                {
                    // There is no limit, so every BusinessFunction row is loaded. AddRange runs
                    // the query inside the lambda.
                    var result = session.Query<BusinessFunction>();
                    bfList.AddRange(result);
                });
                return bfList;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
            }
            return null;
        }


        /// <summary>
        /// These fields cache the business functions of one user, together with that user's id.
        /// They are shared by every HasPermission call on this instance.
        /// </summary>
        private IEnumerable<BusinessFunction> _userBfs;
        private int _userBfsUserId;
        private readonly List<Module> _modules = new List<Module>();

        public bool HasPermission(int userId, int methodId)
        {
            // A methodId of zero is allowed without looking anything up.
            if (methodId == 0)
            {
                return true;
            }

            // Reloads only when nothing is cached or a different user is asked for. For example,
            // calls for users 5, 5 and 7 load twice. Role changes for a cached user are not seen
            // until another user is checked.
            if (_userBfs == null || _userBfsUserId != userId)
            {
                _userBfs = GetUserBfs(userId);
                _userBfsUserId = userId;
            }

            // Compares methodId against each business function's Number, not its Id.
            return _userBfs.Any(c => c.Number == methodId);
        }

        public bool HasModule(int moduleId)
        {
            return true;
        }

        public IEnumerable<BusinessFunction> GetBusinessFunctions()
        {
            return null;
        }

        public BusinessFunction GetBusinessFunctionById(int bfId)
        {
            var defaultBF = new BusinessFunction {Id = 1, Name = "Default"};
            return defaultBF;
        }
    }
}
