/*
 * Adds permission checks and a settable parameter to session-backed view models. HasPermission
 * looks up the PermissionAttribute of type T for the view model and grants access when there is
 * none, or when one of the current user's business functions has a Number equal to its MethodId.
 * Otherwise it logs the denial and shows an error message. Setting ParameterValue runs the
 * SetUpParameterValue hook for subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using log4net;
using NHibernate;
using GardaLia.Core.Entities;
using GardaLia.Core.Permission;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel
{
    public abstract class PermissionModel : SessionViewModel
    {
        /// <summary>
        /// Passing null makes SessionViewModel open a new session.
        /// </summary>
        protected PermissionModel() : this(null)
        {
        }

        private readonly ILog _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        protected PermissionModel(ISession session) : base(session)
        {
        }

        /// <summary>
        /// Static, so the current user's business functions are loaded once, by the first
        /// HasPermission call of any instance, and then shared by every view model for the rest of
        /// the process.
        /// </summary>
        private static List<BusinessFunction> _userBfs;

        protected bool HasPermission<T>() where T : PermissionAttribute
        {
            if (_userBfs == null)
            {
                var userBfs = Service.GetUserBfs(ApplicationHost.Context.CurrentUser.Id);
                _userBfs = new List<BusinessFunction>(userBfs);
            }
            var attribute = this.GetPermissionAttribtute<T>();

            // An absent attribute grants access, so attribute is never null inside the denial
            // branch below.
            bool hasPermission = attribute == null || _userBfs.Any(c => c.Number == attribute.MethodId);

            if (!hasPermission)
            {
                string permissionName = attribute.PermissionName;
                string logContent = String.Format(ViewModelRes.NoAuthorizationUserAccess, ApplicationHost.Context.CurrentUser.FirstName, ApplicationHost.Context.CurrentUser.LastName, permissionName);
                _logger.Info(logContent);
                string messageContent = String.Format(ViewModelRes.NoPermissionContent, permissionName);
                GuiMessageHelper.ErrorMessage(
                    messageContent,
                    ViewModelRes.NoPermissionTitle,
                    isCritical: false);
            }

            return hasPermission;
        }

        private object _parameterValue;

        public object ParameterValue
        {
            get { return _parameterValue; }
            set
            {
                _parameterValue = value;
                // Runs on every set, including repeated or null values.
                SetUpParameterValue();
            }
        }

        protected virtual void SetUpParameterValue()
        {
        }
    }
}
