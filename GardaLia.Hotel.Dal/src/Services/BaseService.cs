/*
 * Provides the shared data-access base for hotel services, built on one NHibernate session per
 * service instance that the service opens or receives and later disposes. Nearly every public
 * operation runs through InTransaction, which commits on success, rolls back on failure and wraps
 * the error in a DatabaseException. The public wrappers pass that error to HandleExceptionHelper
 * and rethrow it, except GetUserBfs, which returns null. Results are captured from the lambda into
 * locals, so a closed or missing session quietly yields each method's starting value. The helpers
 * cover lookups, navigation by Id, uniqueness checks and keeping one default entity per type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using log4net;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Exceptions;
using GardaLia.Hotel.Dal.Exceptions;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Repositories;
using NHibernate.Criterion;

namespace GardaLia.Hotel.Dal.Services
{
    public abstract class BaseService : IUniqueShortcutService, IDisposable
    {
        /// <summary>
        /// Static and resolved in a static initializer, so it is BaseService's logger, and every
        /// derived service writes under that one name.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISession _session;
        public string Database { get { return _session.Connection.Database; } }

        protected BaseService(ISession session)
        {
            // With no session given, the service opens its own; Dispose closes whichever session
            // ends up here, including one the caller passed in.
            _session = session ?? SessionManager.OpenSession();
        }

        /// <summary>
        /// Loads the business functions reachable from a user through the role and user joins, up
        /// to 400 rows.
        /// </summary>
        public IEnumerable<BusinessFunction> GetUserBfs(int userId)
        {
            try
            {
                List<BusinessFunction> functions = new List<BusinessFunction>();
                InTransaction(session =>
                {
                    Role roleAlias = null;
                    User userAlias = null;
                    BusinessFunction bfAlias = null;

                    var data = session.QueryOver(() => bfAlias)
                        .JoinAlias(function => bfAlias.Roles, () => roleAlias)
                        .JoinAlias(() => roleAlias.Users, () => userAlias)
                        .Where(() => userAlias.Id == userId)
                        .Fetch(c => c.Module)
                        .Eager
                        .Select(Projections.Property(() => bfAlias.Id).WithAlias(() => bfAlias.Id),
                                Projections.Property(() => bfAlias.Name).WithAlias(() => bfAlias.Name),
                                Projections.Property(() => bfAlias.Module).WithAlias(() => bfAlias.Module),
                                Projections.Property(() => bfAlias.IsEmbedded).WithAlias(() => bfAlias.IsEmbedded),
                                Projections.Property(() => bfAlias.Number).WithAlias(() => bfAlias.Number))
                        .TransformUsing(Transformers.AliasToBean<BusinessFunction>())
                        .Skip(0).Take(400)
                        .List<BusinessFunction>();

                    functions.AddRange(data);
                });

                return functions;
            }
            catch (Exception e)
            {
                // Unlike the other public operations, a failure here is handled and turned into a
                // null result rather than rethrown.
                HandleExceptionHelper.HandleException(e);
                return null;
            }
        }

        /// <summary>
        /// Runs the operation in its own transaction on the shared session; nothing runs if the
        /// session is null or closed, so callers then return their initial value.
        /// </summary>
        protected void InTransaction(Action<ISession> operation)
        {
            if (_session == null || !_session.IsOpen) return;

            using (ITransaction transaction = _session.BeginTransaction())
            {
                try
                {
                    _logger.Debug("In Transaction operation...");
                    operation.Invoke(_session);
                    transaction.Commit();
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    // The original error is kept as the inner exception, which Delete inspects to
                    // recognise foreign-key conflicts.
                    throw new DatabaseException(DalRes.SessionException, e);
                }
            }
        }

        #region Basic repository operations

        public void Evict(object model)
        {
            try
            {
                InTransaction(session => session.Evict(model));
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        /// <exception cref="DatabaseException">If attempting to delete an object which other objects rely on.</exception>
        public void Delete<T>(T model)
        {
            try
            {
                InTransaction(session => session.Delete(model));
            }
            catch (DatabaseException e)
            {
                // Walks the chain DatabaseException to GenericADOException to SqlException and
                // matches SQL Server's reference-constraint message text.
                if (e.InnerException is NHibernate.Exceptions.GenericADOException)
                {
                    NHibernate.Exceptions.GenericADOException genericException = (NHibernate.Exceptions.GenericADOException)e.InnerException;
                    if (genericException.InnerException is System.Data.SqlClient.SqlException)
                    {
                        System.Data.SqlClient.SqlException sqlException = (System.Data.SqlClient.SqlException)genericException.InnerException;
                        if (sqlException.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                            throw new DatabaseException(DalRes.DeleteRelatedItemException, e);
                    }
                }
                HandleExceptionHelper.HandleException(e);
                throw;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        public IEnumerable<T> GetItems<T>() where T : class
        {
            try
            {
                List<T> items = new List<T>();
                InTransaction(session =>
                {
                    // Returns at most 2000 rows, in whatever order the database gives.
                    var data = session.QueryOver<T>().Skip(0).Take(2000).List();
                    items.AddRange(data);
                });
                return items;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        public void Refresh(object model)
        {
            try
            {
                InTransaction(session => session.Refresh(model));
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Falls back to the embedded item when no item is flagged default; returns null when
        /// neither exists.
        /// </summary>
        public T GetDefault<T>() where T : BaseEntity<int>
        {
            try
            {
                T defaultItem = null;
                InTransaction(session =>
                {
                    // SingleOrDefault fails if two rows are flagged, and InTransaction then
                    // surfaces that as a DatabaseException.
                    defaultItem = session.QueryOver<T>().Where(c => c.IsDefault).SingleOrDefault();

                    if (defaultItem == null)
                        defaultItem = session.QueryOver<T>().Where(c => c.IsEmbedded).SingleOrDefault();
                });

                return defaultItem;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        public T GetById<T>(object id)
        {
            try
            {
                T item = default(T);

                // Session.Get returns null for an unknown id, so a missing entity of a reference
                // type gives null here rather than an error.
                InTransaction(session => item = session.Get<T>(id));

                return item;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        protected ILog Logger
        {
            get { return _logger; }
        }

        /// <summary>
        /// Logs a failure of the named method of the named service.
        /// </summary>
        protected void LogError(string methodName, string typeName, Exception exception)
        {
            _logger.Error(string.Format("{0}.{1}", typeName, methodName), exception);
        }

        protected string GetUserLogInfo(string logName)
        {
            // Without a logged-in user the name is returned unchanged; otherwise it is formatted
            // together with the user's first and last names.
            if (!ApplicationHost.Context.IsUserLogged) return logName;
            var user = ApplicationHost.Context.CurrentUser;

            return string.Format(DalRes.TraceUserName, user.FirstName, user.LastName, logName);
        }

        /// <summary>
        /// Loads every row of T ordered by Id ascending and returns the first one for which
        /// CompareTo against the current Id gives exactly 1, or null if there is none.
        /// </summary>
        public T GetNext<T, TK>(T current) where T : BaseEntity<TK>
        {
            try
            {
                T nextItem = default(T);
                InTransaction(session =>
                {
                    IList<T> items = session.QueryOver<T>().OrderBy(f => f.Id).Asc.List();
                    nextItem = items.FirstOrDefault(entity => entity.CompareTo(current.Id).Equals(1));
                });
                return nextItem;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Mirrors GetNext with descending order and a CompareTo result of -1.
        /// </summary>
        public T GetPrevious<T, TK>(T current) where T : BaseEntity<TK>
        {
            try
            {
                T previousItem = default(T);
                InTransaction(session =>
                {
                    IList<T> items = session.QueryOver<T>().OrderBy(f => f.Id).Desc.List();
                    previousItem = items.FirstOrDefault(entity => entity.CompareTo(current.Id).Equals(-1));
                });
                return previousItem;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// True when some entity other than the one with this id is flagged default; for example,
        /// with id 3 and only entity 7 flagged default, this returns true.
        /// </summary>
        public bool HasDefault<T>(int id) where T : BaseEntity<int>
        {
            try
            {
                var isDefault = false;
                InTransaction(session =>
                {
                    var item = session.QueryOver<T>().Where(c => c.Id != id && c.IsDefault).SingleOrDefault();

                    isDefault = item != null;
                });
                return isDefault;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        public void Dispose()
        {
            if (_session != null)
                _session.Dispose();
        }

        /// <summary>
        /// Excludes the entity's own id, so keeping its current name counts as unique: with id 5
        /// and the name used only by entity 5, this returns true.
        /// </summary>
        public bool IsUniqueName<T>(int id, string name) where T : BaseEntity<int>
        {
            try
            {
                var isUnique = false;
                InTransaction(session =>
                {
                    var item = session.QueryOver<T>().Where(c => c.Name == name && c.Id != id).SingleOrDefault();
                    isUnique = (item == null);
                });
                return isUnique;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        public bool IsUniqueShortcut<T>(int id, string shortcut) where T : BaseEntity<int>
        {
            try
            {
                bool isUnique = false;

                InTransaction(session =>
                {
                    // Finds the entity that holds the shortcut first, then compares Ids. With id
                    // 5, a match on entity 5 counts as unique and a match on entity 8 does not.
                    // More than one match makes SingleOrDefault fail.
                    T entity = session.Query<T>().SingleOrDefault(a => a.Shortcut == shortcut);

                    isUnique = (entity == null) || (entity.Id == id);
                });

                return isUnique;
            }
            catch(Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }

        }

        /// <summary>
        /// Same rule as IsUniqueName, applied to the Login of User and not generic.
        /// </summary>
        public bool IsUniqueLogin(int id, string login)
        {
            try
            {
                var isUnique = false;
                InTransaction(session =>
                {
                    var item = session.QueryOver<User>().Where(c => c.Login == login && c.Id != id).SingleOrDefault();
                    isUnique = (item == null);
                });
                return isUnique;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Runs on the caller's session without opening a transaction, so it is meant to be called
        /// from inside an InTransaction callback such as ChangeDefaultModel's.
        /// </summary>
        protected T CheckDefault<T>(T model, ISession session) where T : BaseEntity<int>
        {
            T item;
            try
            {
                item = session.QueryOver<T>().Where(c => c.Id != model.Id && c.IsDefault).SingleOrDefault();
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
            return item;
        }

        /// <summary>
        /// Same query as CheckDefault, but in its own transaction, and returns the other default
        /// entity rather than a flag.
        /// </summary>
        public T HasDefault<T>(T model) where T : BaseEntity<int>
        {
            try
            {
                T item = default(T);
                InTransaction(session =>
                {
                    item = session.QueryOver<T>().Where(c => c.Id != model.Id && c.IsDefault).SingleOrDefault();
                });
                return item;
            }
            catch (Exception e)
            {
                HandleExceptionHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// When the model is being made the default, clears the flag on the previous default so
        /// that only one stays flagged. The update is only queued on the given session and is saved
        /// when that session's transaction commits.
        /// </summary>
        protected void ChangeDefaultModel<T>(T model, ISession session) where T : BaseEntity<int>
        {
            T oldDefault = model.IsDefault ? CheckDefault(model, session) : null;
            if (oldDefault == null) return;
            oldDefault.IsDefault = false;
            session.SaveOrUpdate(oldDefault);
        }

        #endregion
    }
}
