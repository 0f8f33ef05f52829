/*
 * Plugs the user entity into the shared list view model. The attributes bind its preview,
 * management, create, update and delete permissions to numeric ids and resource keys. The
 * overrides supply the delete prompt, the data service and the edit view's type name.
 */
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core.Entities;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel
{
	[PreviewPermission(9, 1, typeof(ViewModelRes), "PermissionPreviewUser")]
	[ManagementPermission(10, 1, typeof(ViewModelRes), "PermissionManagementUser")]
	[CreatePermission(6, 01, typeof(ViewModelRes), "PermissionAddUser")]
	[UpdatePermission(7, 01, typeof(ViewModelRes), "PermissionEditUser")]
	[DeletePermission(8, 01, typeof(ViewModelRes), "PermissionDeleteUser")]
	public class UserListViewModel : BaseListViewModel<User, int>
	{
		protected override string DeleteQuestionContnet
		{
			get
			{
				if (CurrentItem == null)
					return string.Empty;

				// The first and last names, joined by a space, fill the resource's format text.
				// With no current item the prompt is empty.
				var strUserStaffNr = string.Format("{0} {1}", CurrentItem.FirstName, CurrentItem.LastName);

				return string.Format(ViewModelRes.UserDeleteQuestionContent, strUserStaffNr);
			}
		}

		protected override string DeleteQuestionTitle
		{
			get
			{
				return ViewModelRes.UserDeleteQuestionTitle;
			}
		}

		protected override DeleteValidator<User, int> GetDeleteValidator()
		{
			return null;
		}

		protected override BaseService GetService()
		{
			return new AdministrationService(Session);
		}

		protected override string ViewNamespace
		{
			get { return "DorvoTia.Views.UserEditView"; }
		}
	}
}
