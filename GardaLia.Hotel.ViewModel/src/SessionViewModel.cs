/*
 * Gives each view model an NHibernate session, either passed in or newly opened, plus a service
 * created lazily by the subclass's GetService. Cleanup disposes the session after the base
 * cleanup, so neither should be used afterwards.
 */
using System.Reflection;
using GalaSoft.MvvmLight;
using log4net;
using NHibernate;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.ViewModel
{
    public abstract class SessionViewModel : ViewModelBase
    {
        private readonly ILog _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly ISession _session;
        private BaseService _service;

        protected abstract BaseService GetService();

        protected SessionViewModel(ISession session)
        {
            _session = session ?? SessionManager.OpenSession();
        }

        protected ISession Session { get { return _session; } }

        /// <summary>
        /// GetService runs at first use rather than in the constructor, so a subclass's own fields
        /// are initialized by the time it is called.
        /// </summary>
        protected BaseService Service { get { return _service ?? (_service = GetService()); } }

        public override void Cleanup()
        {
            _logger.Debug("Cleanup ViewModel, disposing session");
            base.Cleanup();
            _session.Dispose();
        }
    }
}
