/*
 * Keeps one process-wide ApplicationHost that holds the business configuration and the logged-in
 * user for the data layer. LoadConfiguration reads the configuration row with Id 1 and its hotel,
 * address, locker and diagram-colour data in one query. HotelInfo reads through Configuration, so
 * LoadConfiguration must run before it is used. SaveOrUpdateConfig and SaveOrUpdateUser write the
 * held objects back. Every database call goes through InTransaction, which opens its own session
 * and transaction for that call.
 */
using System;
using System.Configuration;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Exceptions;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.Dal.Repositories;

namespace GardaLia.Hotel.Dal
{
    public class ApplicationHost
    {
        /// <summary>
        /// Created on the first read of Context and reused for the rest of the process.
        /// </summary>
        private static ApplicationHost _context;

        /// <summary>
        /// Konfiguracja logiki biznesowej
        /// </summary>
        public ApplicationConfig Configuration { get; private set; }
        /// <summary>
        /// Private, so instances come only from Context.
        /// </summary>
        private ApplicationHost()
        {
        }

        /// <summary>
        /// Aktualny kontekst aplikacji
        /// </summary>
        public static ApplicationHost Context
        {
            // The first call builds the instance; every later call returns that same object.
            get { return _context ?? (_context = new ApplicationHost()); }
        }
        /// <summary>
        /// Informacje o ośrodku
        /// </summary>
        public HotelInfo HotelInfo => Configuration.HotelInfo;

        /// <summary>
        /// Aktualny użytkown
        /// </summary>
        public User CurrentUser { get; set; }

        /// <summary>
        /// Czy uzytkownik jest zalogowany
        /// </summary>
        public bool IsUserLogged => CurrentUser != null && !CurrentUser.IsLocked;

        /// <summary>
        /// Wersja aplikacji
        /// </summary>
        public string Version => ConfigurationManager.AppSettings["version"];

        /// <summary>
        /// Zapisuje informacje o konfiguracji biznesowej
        /// </summary>
        public void SaveOrUpdateConfig()
        {
            InTransaction(session => session.SaveOrUpdate(Configuration));
        }

        /// <summary>
        /// Zapisuje informacje o aktualnym użytkowniku
        /// </summary>
        public void SaveOrUpdateUser()
        {
            InTransaction(session => session.SaveOrUpdate(CurrentUser));
        }

        /// <summary>
        /// Ładuje informacje o konfiguracji biznesowej z bazy danych
        /// </summary>
        public void LoadConfiguration()
        {
            InTransaction(session =>
                      {
                          // Configuration becomes null when no row has Id 1. The Fetch chain loads
                          // the related objects in the same query, so they can still be read after
                          // InTransaction disposes the session.
                          Configuration = session.Query<ApplicationConfig>()
                                                 .Where(c => c.Id == 1)
                                                 .Fetch(c => c.HotelInfo)
                                                 .ThenFetch(c => c.Address)
                                                 .Fetch(c => c.ApplicationConfigLocker)
                                                 .FetchMany(c => c.ApplicationConfigDiagramColor)
                                                 .SingleOrDefault();
                      });
        }

        private void InTransaction(Action<ISession> doAction)
        {
            using (var session = SessionManager.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        doAction(session);
                        // Commit runs only when the action finished without throwing.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The exception goes to the shared handler before the rollback. The bare
                        // throw then rethrows it with its stack trace, so callers still see the
                        // failure.
                        HandleExceptionHelper.HandleException(ex);

                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }
    }
}
