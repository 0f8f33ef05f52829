/*
 * Lists extra services on top of BaseListViewModel. One BookingService, built from Session in the
 * constructor, serves both GetService and the item query. Unlike the other list view models here,
 * it overrides GetItems to load its rows from GetExtraServices.
 */
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// Same permissions as the edit view model plus a management permission, each tied to the
    /// Reception module and a ViewModelRes key.
    /// </summary>
    [CreatePermission(P2PermissionResource.PermissionAddExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionAddExtraService")]
    [UpdatePermission(P2PermissionResource.PermissionEditExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionEditExtraService")]
    [DeletePermission(P2PermissionResource.PermissionDeleteExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionDeleteExtraService")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionPreviewExtraService")]
    [ManagementPermission(P2PermissionResource.PermissionManagementExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionManagementExtraService")]
    public class ExtraServiceListViewModel : BaseListViewModel<ExtraService, int>
    {
        /// <summary>
        /// Assigned only in the constructor, and read by both GetService and GetItems.
        /// </summary>
        private BookingService _bookingService;

        public ExtraServiceListViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // CurrentItem is the selected row. With nothing selected the question is an empty
                // string.
                return CurrentItem != null
                    ? string.Format(ViewModelRes.ExtraServiceDeleteQuestionContent,
                                    CurrentItem.Name)
                    : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.ExtraServiceDeleteQuestionTitle; }
        }

        protected override DeleteValidator<ExtraService, int> GetDeleteValidator()
        {
            return null;
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }
        /// <summary>
        /// Supplies the rows the base list displays, taken straight from the booking service with
        /// no filtering here.
        /// </summary>
        protected override IEnumerable<ExtraService> GetItems()
        {
            return _bookingService.GetExtraServices();
        }


        /// <summary>
        /// Names the edit view, the same string ExtraServiceEditViewModel returns.
        /// </summary>
        protected override string ViewNamespace { get { return "DorvoTia.Views.Dictionaries.ExtraServiceEditView"; } }
    }
}
