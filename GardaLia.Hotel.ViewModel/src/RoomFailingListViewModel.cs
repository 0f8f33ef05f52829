/*
 * Feeds the reception module's room-failing list screen into the shared list view model, which
 * asks this class for its items, data service, delete prompt texts and edit view path. One
 * BookingService, built in the constructor on the base class's Session, serves both the item query
 * and GetService. The attributes attach numbered create, delete, update, preview and management
 * permissions.
 */
#region

using System.Collections.Generic;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

#endregion

namespace GardaLia.Hotel.ViewModel
{
    #region

    [CreatePermission(79, PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddRoomFailing")]
    [DeletePermission(81, PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteRoomFailing")]
    [UpdatePermission(80, PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditRoomFailing")]
    [PreviewPermission(82, PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewRoomFailing")]
    [ManagementPermission(83, PermissionModule.Reception, typeof(ViewModelRes), "PermissionManagementRoomFailing")]
    #endregion
    public class RoomFailingListViewModel : BaseListViewModel<RoomFailing, long>
    {
        readonly BookingService _bookingService;
        public RoomFailingListViewModel()
        {
            // The base constructor runs first, so Session is already set here and the service
            // shares it.
            _bookingService = new BookingService(Session);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.RoomFailingEditView"; }
        }

        protected override string DeleteQuestionContnet
        {
            get { return ViewModelRes.RoomFailingDeleteQuestionContent; }
        }

        protected override string DeleteQuestionTitle
        {
            // The delete prompt reuses the view title resource as its title.
            get { return ViewModelRes.RoomFailingViewTitle; }
        }

        protected override Core.Validators.DeleteValidator<RoomFailing, long> GetDeleteValidator()
        {
            return null;
        }

        protected override Dal.Services.BaseService GetService()
        {
            return _bookingService;
        }

        protected override IEnumerable<RoomFailing> GetItems()
        {
            // The base result is discarded; the call runs only for its side effects, and the list
            // comes from the booking service.
            base.GetItems();
            return _bookingService.GetRoomFailings();
        }

    }
}
