/*
 * Read-only data access for application themes and cultures, over an NHibernate session handed to
 * the base class. Each method runs its query through InTransaction. The lambda writes into a
 * local, and the method returns that local after InTransaction completes, so callers get plain
 * lists or entities rather than live queries. Every failure goes through
 * HandleExceptionHelper.HandleException and is then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using GardaLia.Core.Entities;
using GardaLia.Core.Exceptions;

namespace GardaLia.Hotel.Dal.Services
{
    public class SettingsService : BaseService
    {
        public IEnumerable<ApplicationTheme> GetThemes()
        {
            try
            {
                var themes = new List<ApplicationTheme>();
                InTransaction(session =>
                {
                    // Skip(0).Take(100) caps the result at 100 themes, and any further rows are
                    // not returned.
                    var culutres = session.QueryOver<ApplicationTheme>().Skip(0).Take(100).List();
                    themes.AddRange(culutres as IEnumerable<ApplicationTheme>);
                });
                return themes;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // still receive it after the helper has run.
                throw;
            }
        }

        public IEnumerable<ApplicationCulture> GetCultures()
        {
            try
            {
                var culutres = new List<ApplicationCulture>();
                InTransaction(session =>
                {
                    // The same 100-row cap as in GetThemes applies to cultures.
                    var list = session.QueryOver<ApplicationCulture>().Skip(0).Take(100).List();
                    culutres.AddRange(list as IEnumerable<ApplicationCulture>);
                });
                return culutres;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }    
        }

        public ApplicationTheme GetThemeById(int id)
        {
            try
            {
                ApplicationTheme theme = null;
                InTransaction(session =>
                {
                    // NHibernate's Get returns null when no row has this id, so a missing theme
                    // comes back as null rather than as an exception.
                    theme = session.Get<ApplicationTheme>(id);
                });
                return theme;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            } 
        }

        public ApplicationCulture GetCultureById(int id)
        {
            try
            {
                ApplicationCulture culture = null;
                InTransaction(session =>
                {
                    // As in GetThemeById, an unknown id yields null.
                    culture = session.Get<ApplicationCulture>(id);
                });
                return culture;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }            
        }

        #region Ctor

        public SettingsService(ISession session)
            : base(session)
        {
            
        }

        #endregion
    }
}
