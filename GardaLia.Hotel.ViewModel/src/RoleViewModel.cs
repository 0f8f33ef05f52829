/*
 * Edits the set of roles and the business functions each one grants, all on one session opened in
 * the constructor. All business functions are loaded once into a template list. When roles are
 * loaded or created, every function a role lacks is appended as an unselected copy, so the view
 * can show one checkbox per function. Before saving or deleting, the unselected copies are
 * stripped from every role, and afterwards the roles are padded again. Save validates all roles
 * and then stores each one; delete removes the current Role and sends a "Refresh" message.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FluentValidation.Results;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel {

    [ManagementPermissionAttribute(11, 1, typeof(ViewModelRes), "PermissionManagementRoles")]
    public class RoleViewModel : PermissionModel {
        private RelayCommand _deleteRoleCommand;
        private RelayCommand _createRoleCommand;
        private RelayCommand _saveCommand;

        public RelayCommand DeleteRoleCommand {
            get {
                // The command is created on first read and cached, so the view always binds to the
                // same instance.
                return _deleteRoleCommand ?? (_deleteRoleCommand = new RelayCommand(() => {
                    if (_role == null) {
                        return;
                    }

                    // A role still assigned to users is never deleted; the user sees an error and
                    // nothing changes.
                    if (_role.Users.Count > 0) {
                        var message = string.Format(ViewModelRes.CannotDeleteRoleWithUserAssigned, _role.Name);
                        GuiMessageHelper.ErrorMessage(message, ViewModelRes.RoleView, false);
                        return;
                    }

                    try {
                        string roleName = string.IsNullOrEmpty(_role.Name) ? ViewModelRes.RoleNameEmpty : _role.Name;
                        string question = string.Format(ViewModelRes.DeleteRoleQuestion, roleName);
                        GuiMessageHelper.QuestionMessage(question, ViewModelRes.RoleView,
                            m => {
                                if (m != MessageBoxResult.Yes) {
                                    return;
                                }

                                // Strips the unselected placeholder functions from all roles
                                // before the service call; UpdateBusinessFunctions below adds them
                                // back, so the view keeps its full checklist.
                                RemoveUnselectedRoles();

                                // Roles with an Id of zero or less were never stored, since
                                // CreateRoleCommand gives new roles negative ids, so they are only
                                // taken out of the list.
                                if (_role.Id > 0) {
                                    _administrationService.DeleteRole(_role);
                                }

                                UpdateBusinessFunctions();
                                _roles.Remove(_role);

                                // Nur wenn ein Name für die Rolle erfasst wurde, Message anzeigen.
                                if (!string.IsNullOrEmpty(_role.Name)) {
                                    GuiMessageHelper.InfoMessage(string.Format(ViewModelRes.RoleDeleteSuccess, _role.Name), ViewModelRes.RoleView);
                                }

                                // Other listeners on the "Refresh" token are told that the role
                                // set changed.
                                Messenger.Default.Send(new MessageBase(), "Refresh");
                            }, MessageBoxImage.Question);
                    } catch(System.Exception ex) {
                        GuiMessageHelper.ErrorMessage(ex.Message, false);
                    }
                }));
            }
        }

        public RelayCommand CreateRoleCommand {
            get {
                return _createRoleCommand ?? (_createRoleCommand = new RelayCommand(() => {
                    // An unsaved role with no name is reused instead of adding a second blank one.
                    var newRole = _roles.SingleOrDefault(c => c.Id <= 0 && string.IsNullOrEmpty(c.Name));
                    if (newRole == null) {
                        // Gives each new role a unique negative id below every existing one. With
                        // ids 3 and 5 the result is Min(0, 3) - 1 = -1; with ids 3 and -1 it is
                        // -2.
                        var minRoleId = System.Math.Min(0, _roles.Min(c => c.Id)) - 1;
                        newRole = new Role { Id = minRoleId };
                        UpdateBusinessFunctions(newRole);
                        Roles.Add(newRole);
                    }
                    Role = newRole;

                    // Sent only after the new role has become the current Role.
                    Messenger.Default.Send(new MessageBase(), "ActiveEditor");
                }));
            }
        }

        public RelayCommand SaveCommand {
            get {
                return _saveCommand ?? (_saveCommand = new RelayCommand(() => {
                    try {
                        var validationResult = IsRoleValid();
                        // Nothing is stored unless every role passes, and only the first failure
                        // is shown.
                        if (validationResult.IsValid == false) {
                            GuiMessageHelper.ValidationMessage(validationResult);
                            return;
                        }

                        RemoveUnselectedRoles();
                        foreach (Role r in _roles) {
                            // Negative temporary ids are reset to 0, so every unsaved role reaches
                            // the service with Id 0 while stored roles keep their ids.
                            r.Id = r.Id <= 0 ? 0 : r.Id;
                            _administrationService.SaveOrUpdateRole(r);
                        }

                        // Restores the unselected placeholders stripped above, so the checklist is
                        // complete again.
                        UpdateBusinessFunctions();
                        GuiMessageHelper.InfoMessage(ViewModelRes.RoleSaveSuccess, ViewModelRes.RoleView);
                    } catch(System.Exception ex) {
                        GuiMessageHelper.ErrorMessage(ex.Message, false);
                    }
                }));
            }
        }

        /// <summary>
        /// Orders each role's business functions after padding.
        /// </summary>
        private readonly BusinessFunctionComparer _bfComparer = new BusinessFunctionComparer();
        /// <summary>
        /// Template of all business functions. Roles get copies made from these entries; the
        /// entries themselves are never added to a role.
        /// </summary>
        private readonly ObservableCollection<BusinessFunction> _bfs = new ObservableCollection<BusinessFunction>();
        private readonly AdministrationService _administrationService;

        public RoleViewModel()
            : base(GardaLia.Hotel.Dal.Repositories.SessionManager.OpenSession()) {

            _administrationService = new AdministrationService(Session);
       
            foreach (BusinessFunction bf in _administrationService.GetBfs()) {
                _bfs.Add(bf);
            }
        }

        private ObservableCollection<Role> _roles;

        public ObservableCollection<Role> Roles {
            get {
                if (_roles != null) {
                    return _roles;
                }

                _roles = new ObservableCollection<Role>();

                // The functions a stored role already holds are the granted ones, so they are
                // marked selected before padding adds the rest as unselected.
                foreach (Role r in _administrationService.GetRoles()) {
                    foreach (BusinessFunction bf in r.BusinessFunctions) {
                        bf.IsSelected = true;
                    }

                    UpdateBusinessFunctions(r);
                    _roles.Add(r);
                }

                return _roles;
            }
        }

        /// <summary>
        /// Removes business functions, not roles: every entry with IsSelected false is dropped from
        /// each role's list. ToList takes a snapshot, so the removals do not disturb the
        /// enumeration.
        /// </summary>
        private void RemoveUnselectedRoles() {
            foreach (Role role in _roles) {
                var unselected = role.BusinessFunctions.Where(c => c.IsSelected == false).ToList();
                foreach (var bf in unselected) {
                    role.BusinessFunctions.Remove(bf);   
                }
            }
        }

        private void UpdateBusinessFunctions(Role role) {
            foreach (BusinessFunction bf in _bfs) {
                int bfId = bf.Id;
                // Matches by Id, so a function the role already holds, selected or not, is never
                // added twice.
                if (role.BusinessFunctions.Any(c => c.Id == bfId) == false) {
                    role.BusinessFunctions.Add(new BusinessFunction { Id = bf.Id, Name = bf.Name, IsEmbedded = true, Number = bf.Number, Module = bf.Module, IsSelected = false });
                }
            }
            role.BusinessFunctions.Sort(_bfComparer);
        }

        private void UpdateBusinessFunctions() {
            foreach (Role role in _roles) {
                UpdateBusinessFunctions(role);
            }
        }

        public IEnumerable<BusinessFunction> BusinessFunctions {
            get {
                // Returns an empty list when no role is current, so the binding never gets null.
                if (_role == null) {
                    return new List<BusinessFunction>();
                }
                return _role.BusinessFunctions;
            }
        }

        private GardaLia.Core.Entities.Role _role;
        public Role Role {
            get { return _role; }
            set {
                _role = value;

                RaisePropertyChanged("Role");
                // BusinessFunctions depends on the current role, so the view is told to read it
                // again too.
                RaisePropertyChanged("BusinessFunctions");
            }
        }

        /// <summary>
        /// Checks names across all roles first, then runs RoleValidator on each role and returns
        /// the first failure. For names "A", "B", "A", the third role fails the uniqueness check
        /// before its own validator runs. Two roles that both have a null name also count as
        /// duplicates.
        /// </summary>
        private ValidationResult IsRoleValid() {
            var usedNames = new List<string>();
            var validator = new RoleValidator(_administrationService);

            ValidationResult validationResult = null;
            foreach (var role in _roles) {
                var roleName = role.Name;
                if (usedNames.Any(c => c == roleName)) {
                    validationResult = new ValidationResult();
                    validationResult.Errors.Add(new ValidationFailure("Name", ViewModelRes.RoleValidationUniqueName));
                    return validationResult;
                }
                usedNames.Add(roleName);

                validationResult = validator.Validate(role);
                if (validationResult.IsValid == false) {
                    return validationResult;
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Hands the base class the administration service built on this view model's session.
        /// </summary>
        protected override GardaLia.Hotel.Dal.Services.BaseService GetService() {
            return _administrationService;
        }
    }
}
