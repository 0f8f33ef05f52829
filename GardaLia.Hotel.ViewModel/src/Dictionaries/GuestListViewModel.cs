/*
 * A list view model for Guest records, carrying the same edit, create, delete and preview
 * permission attributes as the guest editor plus a management permission. It builds the delete
 * confirmation text from the current item. It gets its data through a BookingService created over
 * the current Session, and on refresh it also reloads each guest's Address.
 */
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [UpdatePermission(95, 2, typeof (ViewModelRes), "PermissionEditGuest")]
    [CreatePermission(94, 2, typeof (ViewModelRes), "PermissionAddGuest")]
    [DeletePermission(96, 2, typeof (ViewModelRes), "PermissionDeleteGuest")]
    [ManagementPermission(98, 2, typeof(ViewModelRes), "PermissionManagementGuest")]
    [PreviewPermission(97, 2, typeof (ViewModelRes), "PermissionPreviewGuest")]
    public class GuestListViewModel : BaseListViewModel<Guest, int>
    {
        #region Protected Properties

        protected override string DeleteQuestionContnet
        {
            get
            {
                // With no current item the confirmation text is empty rather than a formatted
                // name.
                if (CurrentItem != null)
                    return string.Format(ViewModelRes.GuestDeleteQuestionContent, CurrentItem.DisplayText);

                return string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.GuestDeleteQuestionTitle; }
        }

        #endregion

        #region Protected Methods

        protected override DeleteValidator<Guest, int> GetDeleteValidator()
        {
            return null;
        }

        protected override BaseService GetService()
        {
            // Each call creates a new BookingService bound to the list's Session.
            return new BookingService(Session);
        }

        protected override void RefreshNestedModels(Guest sourceItem)
        {
            base.RefreshNestedModels(sourceItem);
            // The base refresh runs first, then the guest's Address is refreshed too, so nested
            // address data is reloaded along with the guest.
            Service.Refresh(sourceItem.Address);
        }

        #endregion

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.GuestEditView"; }
        }
    }
}
