/*
 * Edits a User for create, update, preview and delete. Each bound property writes straight into
 * Model and raises its own change notification. A single AdministrationService, built on the
 * inherited Session, serves the validator, the role list, GetService and the saves. SetUpModel
 * marks the shared Role objects with the loaded user's roles, and CreateModel or UpdateModel
 * copies the marked roles back into Model.UserRoles before calling SaveOrUpdateUser.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;
using User = GardaLia.Core.Entities.User;

namespace GardaLia.Hotel.ViewModel
{
    [CreatePermission(6, 1, typeof(ViewModelRes), "PermissionAddUser")]
    [UpdatePermission(7, 1, typeof(ViewModelRes), "PermissionEditUser")]
    [PreviewPermission(9, 1, typeof(ViewModelRes), "PermissionPreviewUser")]
    [DeletePermission(8, 1, typeof(ViewModelRes), "PermissionDeleteUser")]          
    public class UserEditViewModel : BaseEditViewModel<User, int>
    {
        readonly AdministrationService _administrationService;

        public UserEditViewModel()
        {
            // The base constructor has already run by this point, so Session is the inherited
            // session, and all service calls in this view model share it.
            _administrationService = new AdministrationService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // Without a model the question text is empty. Otherwise first and last name are
                // joined with a space, for example "A" and "B" give "A B", and placed into the
                // resource format.
                if (Model == null) return string.Empty;
                var fullName = string.Format("{0} {1}", Model.FirstName, Model.LastName);
                return string.Format(ViewModelRes.UserDeleteQuestionContent, fullName);
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.UserDeleteQuestionTitle; }
        }

        protected override DeleteValidator<User, int> GetDeleteValidator()
        {
            return null;
        }

        protected override AbstractValidator<User> Validator
        {
            get
            {
                // A new UserValidator is built on each read of the property, always with the same
                // service instance.
                return new UserValidator(_administrationService);
            }
        }

        #region User's properties

        public string FirstName
        {
            // All these properties dereference Model, so Model must be set before a binding reads
            // or writes them. The string in each RaisePropertyChanged must match the property name
            // exactly for the binding to refresh.
            get { return Model.FirstName; }
            set
            {
                Model.FirstName = value;
                RaisePropertyChanged("FirstName");
            }
        }

        public string LastName
        {
            get { return Model.LastName; }
            set
            {
                Model.LastName = value;
                RaisePropertyChanged("LastName");
            }
        }

        public string Login
        {
            get { return Model.Login; }
            set
            {
                Model.Login = value;
                RaisePropertyChanged("Login");
            }
        }

        public string Password
        {
            get { return Model.Password; }
            set
            {
                Model.Password = value;
                RaisePropertyChanged("Password");
            }
        }

        public string Description
        {
            get { return Model.Description; }
            set
            {
                Model.Description = value;
                RaisePropertyChanged("Description");
            }
        }

        public int MaxDiscount
        {
            // No range is enforced here, so any int is passed straight to the model.
            get { return Model.MaxDiscount; }
            set
            {
                Model.MaxDiscount = value;
                RaisePropertyChanged("MaxDiscount");
            }
        }

        public bool IsLocked
        {
            get { return Model.IsLocked; }
            set
            {
                Model.IsLocked = value;
                RaisePropertyChanged("IsLocked");
            }
        }

        /// <summary>
        /// Loaded once and then reused. The selection state lives in the IsSelected flags on these
        /// Role instances, which SetUpModel writes and UpdateUserRoles reads.
        /// </summary>
        private ObservableCollection<Role> _roles;

        public IEnumerable<Role> Roles
        {
            get
            {
                if (_roles != null) return _roles;

                _roles = new ObservableCollection<Role>();
                foreach (var role in _administrationService.GetRoles())
                {
                    _roles.Add(role);
                }
                return _roles;
            }
        }
        #endregion

        protected override string GetTitle(ViewMode mode)
        {
            // Create picks the new-user title. Preview picks the preview title, and every other
            // mode picks the update title. If the new-user resource is empty, Create falls through
            // to the update title, because it is not Preview.
            var title = mode == ViewMode.Create ? ViewModelRes.UserEditViewNewTitle : string.Empty;
            if (string.IsNullOrEmpty(title)) title = mode == ViewMode.Preview ? ViewModelRes.UserEditViewPreviewTitle : ViewModelRes.UserEditViewUpdateTitle;
            return title;
        }

        protected override BaseService GetService()
        {
            return _administrationService;
        }

        protected override void SetUpModel(User model)
        {
            // Each field is copied from the argument through its setter into Model, so every
            // binding gets a change notification.
            FirstName = model.FirstName;
            LastName = model.LastName;
            Login = model.Login;
            Password = model.Password;
            Description = model.Description;
            MaxDiscount = model.MaxDiscount;
            IsLocked = model.IsLocked;

            try
            {
                // A role is marked when any of the user's roles has the same Id. For example, user
                // roles 2 and 5 mark exactly those two and unmark the rest. If loading fails, an
                // error is shown, the previous flags stay as they were, and the fields above are
                // already assigned.
                var userRoles = _administrationService.GetUserRoles(model.Id);
                foreach (var role in Roles)
                {
                    var roleId = role.Id;
                    role.IsSelected = userRoles.Any(c => c.Id == roleId);
                }
            }
            catch (Exception e)
            {
                GuiMessageHelper.ErrorMessage(e.Message, false);
            }
        }

        /// <summary>
        /// Roles are copied into the model before saving so the saved user carries exactly the
        /// selected roles. A new user takes the theme and culture of the user who creates it.
        /// </summary>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            Model.Theme = ApplicationHost.Context.CurrentUser.Theme;
            Model.Culture = ApplicationHost.Context.CurrentUser.Culture;
            // Only on create is a null description turned into an empty string before saving.
            Model.Description = Model.Description ?? string.Empty;
            UpdateUserRoles();
            _administrationService.SaveOrUpdateUser(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // Update does not touch theme, culture or description. It only replaces the roles and
            // saves.
            UpdateUserRoles();
            _administrationService.SaveOrUpdateUser(Model);
        }

        protected override string ViewNamespace
        {
            // Must match ViewNamespaces.UserView character for character.
            get { return "DorvoTia.Views.UserEditView"; }
        }

        private void UpdateUserRoles()
        {
            // Clearing first means roles unmarked since loading are dropped. For example, marked
            // Ids 1 and 3 leave UserRoles holding exactly those two. If Roles was never read, it
            // is loaded here, and the flags are the ones on the returned Role objects.
            Model.UserRoles.Clear();
            foreach (var role in Roles.Where(c => c.IsSelected))
            {
                Model.UserRoles.Add(role);
            }
        }
    }
}
