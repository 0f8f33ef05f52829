/*
 * Lists room attributes and supplies the delete question, the delete validator and the service for
 * the selected item. It names the same view as RoomAttributeEditViewModel and reuses its delete
 * validator and resource texts.
 */
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries {
    /// <summary>
    /// Same ids 48–51 as the edit view model, plus 52 for management.
    /// </summary>
    [CreatePermission(48, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionAddRoomAttribute")]
    [PreviewPermission(51, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionPreviewRoomAttribute")]
    [UpdatePermission(49, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionEditRoomAttribute")]
    [DeletePermission(50, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionDeleteRoomAttribute")]
    [ManagementPermission(52, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionManagementRoomAttribute")]
    public class RoomAttributeListViewModel : BaseListViewModel<RoomAttribute, int> {
        protected override string DeleteQuestionContnet {
            // Uses CurrentItem rather than Model; the content is empty when CurrentItem is null.
            get { return CurrentItem != null ? string.Format(ViewModelRes.RoomAttributeDeleteQuestionContent, CurrentItem.Name) : string.Empty; }
        }

        protected override string DeleteQuestionTitle {
            get { return ViewModelRes.RoomAttributeDeleteTitle; }
        }

        protected override DeleteValidator<RoomAttribute, int> GetDeleteValidator() {
            return new DeleteRoomAttributeValidator();
        }

        /// <summary>
        /// Builds a new BookingService on every call, whereas the edit view model keeps one
        /// instance.
        /// </summary>
        protected override BaseService GetService() {
            return new BookingService(Session);
        }

        protected override string ViewNamespace {
            get { return "DorvoTia.Views.Dictionaries.RoomAttributeEditView"; }
        }
    }
}
