/*
 * Backs the create, preview and edit screen for a single room status type, exposing its Name and
 * Shortcut to the view. The overrides supply the generic edit base with its service, validators,
 * dialog texts, titles and save steps. Both save steps hand the current Model to one
 * BookingService method. The permission attributes on the class tie each view mode to its own
 * permission resource.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [PreviewPermission(P2PermissionResource.PermissionPreviewRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionPreviewRoomStatusDefinition")]
    [CreatePermission(P2PermissionResource.PermissionAddRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionAddRoomStatusDefinition")]
    [UpdatePermission(P2PermissionResource.PermissionEditRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionEditRoomStatusDefinition")]
    [DeletePermission(P2PermissionResource.PermissionDeleteRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionDeleteRoomStatusDefinition")]  
    public class RoomStatusTypeEditViewModel : BaseEditViewModel<RoomStatusType, int>    
    {
        /// <summary>
        /// Created once in the constructor from the base's Session and reused both for saving and
        /// for building the validator, so both work on one session.
        /// </summary>
        private readonly BookingService _bookingService;

        public RoomStatusTypeEditViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // When no model is loaded this returns an empty string instead of formatting;
                // otherwise the record's name is inserted into the localized question.
                return (Model != null) ? string.Format(Properties.ViewModelRes.RoomStatusTypeDeleteQuestionContent, Model.Name) : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get
            {
                return Properties.ViewModelRes.RoomStatusTypeDeleteQuestionTitle;
            }
        }

        /// <summary>
        /// Reads and writes go straight through to Model, so Model must be set before the view
        /// binds. The setter raises change notification so bound controls refresh.
        /// </summary>
        public string Name
        {
            get
            {
                return Model.Name;
            }
            set
            {
                Model.Name = value;
                RaisePropertyChanged("Name");
            }
        }

        public string Shortcut
        {
            get
            {
                return Model.Shortcut;
            }
            set
            {
                Model.Shortcut = value;
                RaisePropertyChanged("Shortcut");
            }
        }

        protected override DeleteValidator<RoomStatusType, int> GetDeleteValidator()
        {
            return new DeleteValidator<RoomStatusType, int>();
        }

        protected override GardaLia.Hotel.Dal.Services.BaseService GetService()
        {
            return _bookingService;
        }

        protected override AbstractValidator<RoomStatusType> Validator
        {
            get
            {
                // Every read of this property builds a new validator, each one given the shared
                // service.
                return new RoomStatusTypeValidator(_bookingService);
            }
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            // Create picks the new-record title. Otherwise Preview picks the preview title and any
            // other mode falls back to the update title; for example, ViewMode.Preview skips the
            // first branch and ends at the preview title.
            string value = viewMode == ViewMode.Create ? Properties.ViewModelRes.RoomStatusTypeEditViewNewTitle : string.Empty;
            if (string.IsNullOrEmpty(value))
            {
                value = viewMode == ViewMode.Preview ? Properties.ViewModelRes.RoomStatusTypeEditViewPreviewTitle : Properties.ViewModelRes.RoomStatusTypeEditViewUpdateTitle;
            }
            return value;
        }

        protected override void SetUpModel(RoomStatusType model)
        {
            // Assigns through the Name and Shortcut properties rather than straight to Model, so
            // each copy also raises its change notification.
            Name = model.Name;
            Shortcut = model.Shortcut;
        }


        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // Creating and updating run the same SaveOrUpdateRoomStatusType call with the current
            // Model.
            _bookingService.SaveOrUpdateRoomStatusType(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _bookingService.SaveOrUpdateRoomStatusType(Model);
        }

        protected override string ViewNamespace
        {
            // Returned as a fixed literal, so renaming the view class does not change it.
            get { return "DorvoTia.Views.Dictionaries.RoomStatusTypeEditView"; }
        }

    }
}
