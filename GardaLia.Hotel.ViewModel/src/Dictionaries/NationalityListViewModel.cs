/*
 * Lists nationalities for the Reception module, gated by separate update, preview, create,
 * management and delete permissions. It keeps one booking service for the life of the instance and
 * checks deletes with the same nationality-specific validator as the edit view.
 */
using NHibernate;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [UpdatePermission(P2PermissionResource.PermissionEditNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditNationality")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewNationality")]
    [CreatePermission(P2PermissionResource.PermissionAddNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddNationality")]
    [ManagementPermission(P2PermissionResource.PermissionManagementNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionManagementNationality")]
    [DeletePermission(P2PermissionResource.PermissionDeleteNationality, PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteNationality")]
    public class NationalityListViewModel : BaseListViewModel<Nationality, int>
    {
        /// <summary>
        /// Built once in the constructor, so every GetService call returns this same instance.
        /// </summary>
        private readonly BookingService _bookingService;

      

        public NationalityListViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            // Uses the name of the row selected in the list; empty when no row is selected.
            get { return CurrentItem != null ? string.Format(ViewModelRes.NationalityDeleteQuestionContent, CurrentItem.Name) : string.Empty; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.NationalityDeleteQuestionTitle; }
        }
        /// <summary>
        /// A new validator over Session is created on every call.
        /// </summary>
        protected override DeleteValidator<Nationality, int> GetDeleteValidator()
        {
            return new DeleteNationalityValidator(Session);

        }
        

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        protected override string ViewNamespace
        {
            // The same edit view name is used by NationalityEditViewModel.
            get { return "DorvoTia.Views.Dictionaries.NationalityEditView"; }
        }
    }
}
