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
        /// Cached for the process until Dispose clears it; every caller shares the same instance.
        /// </summary>
        private static TemplateManager _manager;

        public static ITemplateManager GetTemplateManager()
        {
            if (_manager != null)
            {
                return _manager;
            }

            // The instance is cached before loading, so a second caller during loading, or after a
            // failed query, gets a partly filled or empty manager.
            _manager = new TemplateManager();
            Services.TemplateManager manager = _manager;
            IEnumerable<Dto.BookingTemplates.TemplateHeader> items = null;
            using (var session = SessionManager.OpenSession())
            {
                // Room standards are fetched eagerly because the session is closed before the
                // templates are used.
                items = session.Query<Dto.BookingTemplates.TemplateHeader>()
                    .FetchMany(c => c.TemplateRoomStandards).ToList();
            }
            if (items == null)
            {
                return _manager;
            }
            foreach (var item in items)
            {
                manager.Templates.Add(item);
            }
            return _manager;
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
