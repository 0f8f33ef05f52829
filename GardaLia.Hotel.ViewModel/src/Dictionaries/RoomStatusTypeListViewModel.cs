/*
 * Backs the list of room status types, giving the generic list base a BookingService and the texts
 * used to confirm deleting the current row. Besides the create, preview, update and delete
 * permissions that the edit view model declares, it also carries a management permission.
 * ViewNamespace returns the same view name as RoomStatusTypeEditViewModel.
 */
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [UpdatePermission(P2PermissionResource.PermissionEditRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionEditRoomStatusDefinition")]
    [DeletePermission(P2PermissionResource.PermissionDeleteRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionDeleteRoomStatusDefinition")]
    [ManagementPermission(P2PermissionResource.PermissionManagementRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionManagementRoomStatusDefinition")]
    [CreatePermission(P2PermissionResource.PermissionAddRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionAddRoomStatusDefinition")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewRoomStatusDefinition, PermissionModule.Dictionaries, typeof(Properties.ViewModelRes), "PermissionPreviewRoomStatusDefinition")]
    public class RoomStatusTypeListViewModel : BaseListViewModel<RoomStatusType, int>    
    {
        /// <summary>
        /// Built in the constructor from the base's Session and handed out by GetService.
        /// </summary>
        private readonly BookingService _bookingService;

        public RoomStatusTypeListViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // Uses CurrentItem, the row the list has selected, in place of an edit Model. With
                // nothing selected the question text is empty.
                return (CurrentItem != null) ? string.Format(Properties.ViewModelRes.RoomStatusTypeDeleteQuestionContent, CurrentItem.Name) : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get
            {
                return Properties.ViewModelRes.RoomStatusTypeDeleteQuestionTitle;
            }
        }

        protected override DeleteValidator<RoomStatusType, int> GetDeleteValidator()
        {
            // This is the same plain DeleteValidator the edit view model uses, so deletes from the
            // list and from the edit screen go through the same validator type.
            return new DeleteValidator<RoomStatusType, int>();
        }

        protected override GardaLia.Hotel.Dal.Services.BaseService GetService()
        {
            return _bookingService;
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.RoomStatusTypeEditView"; }
        }

    }
}
