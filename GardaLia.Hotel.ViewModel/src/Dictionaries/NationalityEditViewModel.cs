/*
 * Backs the dialog that creates, previews and edits a nationality, with its name, shortcut and
 * default flag. The properties pass straight through to Model and raise PropertyChanged.
 * SetUpModel fills them from a loaded nationality, and both create and update save through one
 * booking service, which is built once over Session and also handed to the validator. Deletes are
 * checked by DeleteNationalityValidator, the same validator the nationality list uses.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [UpdatePermission(P2PermissionResource.PermissionEditNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditNationality")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewNationality")]
    [CreatePermission(P2PermissionResource.PermissionAddNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddNationality")]
    [DeletePermission(P2PermissionResource.PermissionDeleteNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteNationality")]
    public class NationalityEditViewModel : BaseDefaultPropertyViewModel<Nationality>
    {
        
        /// <summary>
        /// Built in the constructor and used for saving, for validation and as the service handed
        /// to the base class.
        /// </summary>
        private readonly BookingService _bookingService;

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.NationalityEditView"; }
        }

        /// <summary>
        /// Model must be set before the view reads these properties.
        /// </summary>
        public string Name
        {
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                RaisePropertyChanged("Name");
            }
        }

        public bool IsDefault
        {
            get { return Model.IsDefault; }
            set
            {
                Model.IsDefault = value;
                RaisePropertyChanged("IsDefault");
            }
        }

        public string Shortcut
        {
            get { return Model.Shortcut; }
            set
            {
                Model.Shortcut = value;
                RaisePropertyChanged("Shortcut");
            }
        }

        protected override string DeleteQuestionContnet
        {
            // Nationality name put into the confirmation resource; empty with no model.
            get { return Model != null ? string.Format(ViewModelRes.NationalityDeleteQuestionContent, Model.Name) : string.Empty; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.NationalityDeleteQuestionTitle; }
        }
        protected override AbstractValidator<Nationality> Validator
        {
            // A new validator is built on every read.
            get { return new NationalityValidator(_bookingService); }
        }

       
        public NationalityEditViewModel()
        {
            _bookingService = new BookingService(Session);
        }
        /// <summary>
        /// Unlike the meal view models, deletes are checked by a validator specific to
        /// nationalities, built over Session.
        /// </summary>
        protected override DeleteValidator<Nationality, int> GetDeleteValidator()
        {
            return new DeleteNationalityValidator(Session);
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        /// <summary>
        /// Create mode gets the new title unless that resource is empty; otherwise Preview gets the
        /// preview title and every other mode the update title.
        /// </summary>
        protected override string GetTitle(ViewMode viewMode)
        {
            var title = viewMode == ViewMode.Create ? ViewModelRes.NationalityEditViewNewTitle : string.Empty;
            return string.IsNullOrEmpty(title) ? (viewMode == ViewMode.Preview ? ViewModelRes.NationalityEditViewPreviewTitle : ViewModelRes.NationalityEditViewUpdateTitle) : title;
        }

        /// <summary>
        /// Assigns through the properties so each one raises PropertyChanged for the bound view.
        /// </summary>
        protected override void SetUpModel(Nationality model)
        {
            Name = model.Name;
            Shortcut = model.Shortcut;
            IsDefault = model.IsDefault;

        }

        /// <summary>
        /// Create and update both save through SaveOrUpdateNationality.
        /// </summary>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _bookingService.SaveOrUpdateNationality(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _bookingService.SaveOrUpdateNationality(Model);
        }
    }
}
