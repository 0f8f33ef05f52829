/*
 * Loads every booking template header once, with its room standards, into a TemplateManager and
 * hands the same cached instance to all later callers. GetTemplateManager runs entirely under one
 * lock, and Dispose clears the cache so the next call reloads from the database.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate.Linq;
using GardaLia.Hotel.Dal.Interfaces;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.Dal
{
    public class TemplateManagerBuilder
    {

        /// <summary>
        /// Cached manager; template changes made in the database are not seen until Dispose clears
        /// it.
        /// </summary>
        private static TemplateManager _manager;

        private static readonly object _sync = new object();

        public static ITemplateManager GetTemplateManager()
        {
            lock (_sync)
            {
                if (_manager != null)
                {
                    return _manager;
                }

                // The instance is cached only after loading completes, so a failed query leaves
                // nothing cached and concurrent callers wait for the loaded manager.
                Services.TemplateManager manager = new TemplateManager();
                IEnumerable<Dto.BookingTemplates.TemplateHeader> items = null;
                using (var session = SessionManager.OpenSession())
                {
                    // FetchMany loads TemplateRoomStandards in the same query, so they can be read
                    // after the session is disposed.
                    items = session.Query<Dto.BookingTemplates.TemplateHeader>()
                        .FetchMany(c => c.TemplateRoomStandards).ToList();
                }
                if (items == null)
                {
                    _manager = manager;
                    return _manager;
                }
                foreach (var item in items)
                {
                    manager.Templates.Add(item);
                }
                _manager = manager;
                return _manager;
            }
        }

        /// <summary>
        /// Dispose Template Manager Components
        /// </summary>
        public static void Dispose()
        {
            _manager = null;
        }
    }
}
