/*
 * Backs the screen for creating, editing and previewing a room attribute, whose only editable
 * field is Name, written through to the Model with a change notification. One BookingService,
 * built from the base Session in the constructor, serves as the store, as the source for the
 * unique-name validator and as the target of saves. DeleteRoomAttributeValidator checks deletions.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries {
    /// <summary>
    /// Permission ids 48–51 in the Dictionaries module; the list view model repeats the same four.
    /// </summary>
    [CreatePermission(48, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionAddRoomAttribute")]
    [PreviewPermission(51, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionPreviewRoomAttribute")]
    [UpdatePermission(49, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionEditRoomAttribute")]
    [DeletePermission(50, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionDeleteRoomAttribute")]
    public class RoomAttributeEditViewModel : BaseEditViewModel<RoomAttribute, int> {
        private readonly BookingService _bookingService;

        public RoomAttributeEditViewModel() {
            _bookingService = new BookingService(Session);
        }

        protected override string ViewNamespace {
            get { return "DorvoTia.Views.Dictionaries.RoomAttributeEditView"; }
        }

        public string Name {
            get { return Model.Name; }
            set {
                Model.Name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Formats the attribute's name into the delete question; empty while no Model is loaded.
        /// </summary>
        protected override string DeleteQuestionContnet {
            get { return Model != null ? string.Format(ViewModelRes.RoomAttributeDeleteQuestionContent, Model.Name) : string.Empty; }
        }

        protected override string DeleteQuestionTitle {
            get { return ViewModelRes.RoomAttributeDeleteTitle; }
        }

        protected override AbstractValidator<RoomAttribute> Validator {
            // A new UniqueNameValidator over the booking service is built on each read.
            get { return new UniqueNameValidator<RoomAttribute>(_bookingService); }
        }

        protected override DeleteValidator<RoomAttribute, int> GetDeleteValidator() {
            return new DeleteRoomAttributeValidator();
        }

        protected override BaseService GetService() {
            return _bookingService;
        }

        protected override string GetTitle(ViewMode viewMode) {
            // Create gets the new-attribute title, Preview the preview title, and any other mode
            // the update title.
            string title = viewMode == ViewMode.Create ? ViewModelRes.RoomAttributeEditViewNewTitle : string.Empty;
            if (string.IsNullOrEmpty(title)) {
                title = viewMode == ViewMode.Preview ? ViewModelRes.RoomAttributeEditViewPreviewTitle : ViewModelRes.RoomAttributeEditViewUpdateTitle;
            }
            return title;
        }

        /// <summary>
        /// Assigned through the Name setter so the change notification fires.
        /// </summary>
        protected override void SetUpModel(RoomAttribute model) {
            Name = model.Name;
        }

        /// <summary>
        /// Create and update both call SaveOrUpdateRoomAttribute on the same service instance.
        /// </summary>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs) {
            _bookingService.SaveOrUpdateRoomAttribute(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs) {
            _bookingService.SaveOrUpdateRoomAttribute(Model);
        }
    }
}
