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
    [UpdatePermission((int)PermissionFlagEnum.NationalityEdit, PermissionTypeEnum.ReceptionPermission, typeof(ViewModelRes), "PermissionEditNationality")]
    [PreviewPermission((int)PermissionFlagEnum.NationalityPreview, PermissionTypeEnum.ReceptionPermission, typeof(ViewModelRes), "PermissionPreviewNationality")]
    [CreatePermission((int)PermissionFlagEnum.NationalityCreate, PermissionTypeEnum.ReceptionPermission, typeof(ViewModelRes), "PermissionAddNationality")]
    [ManagementPermission((int)PermissionFlagEnum.NationalityManagement, PermissionTypeEnum.ReceptionPermission, typeof(ViewModelRes), "PermissionManagementNationality")]
    [DeletePermission((int)PermissionFlagEnum.NationalityDelete, PermissionTypeEnum.ReceptionPermission, typeof(ViewModelRes), "PermissionDeleteNationality")]
    public class NationalityListViewModel : BaseListViewModel<Nationality, int>
    {
        private readonly BookingService _bookingService;

      

        /// <summary>
        /// One service per list instance, reused by GetService.
        /// </summary>
        public NationalityListViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            get { return CurrentItem != null ? string.Format(ViewModelRes.NationalityDeleteQuestionContent, CurrentItem.Name) : string.Empty; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.NationalityDeleteQuestionTitle; }
        }
        /// <summary>
        /// Uses the same delete check as the edit view, so deleting from the list follows the same
        /// rules.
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
        /// Items opened from the list are shown in the nationality edit view.
        /// </summary>
        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.NationalityEditView"; }
        }
    }
}
