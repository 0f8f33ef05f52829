/*
 * Lists VAT rates and opens the VAT rate edit view, with the editor's permissions plus a
 * management permission. The delete prompt is built from the current item's name, no delete
 * validator is supplied, and each service request creates a new PaymentService.
 */
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
  [CreatePermission(42, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddVatRate"),
	DeletePermission(44, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteVatRate"),
	PreviewPermission(45, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewVatRate"),
	UpdatePermission(43, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditVatRate"),
	ManagementPermission(46, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionManagementVatRate")]
	public class VatRateListViewModel : BaseListViewModel<VatRate, int>
    {
		protected override string DeleteQuestionContnet
		{
			get { return CurrentItem == null ? string.Empty : string.Format(ViewModelRes.VatRateDeleteQuestionContent, CurrentItem.Name); }
		}

		protected override string DeleteQuestionTitle
		{
			get { return ViewModelRes.VatRateDeleteQuestionTitle; }
		}

		protected override DeleteValidator<VatRate, int> GetDeleteValidator()
		{
			return null;
		}

		/// <summary>
		/// A new PaymentService is built on every call rather than being kept in a field.
		/// </summary>
		protected override BaseService GetService()
		{
			return new PaymentService(Session);
		}

		protected override string  ViewNamespace
		{
			get { return "DorvoTia.Views.Dictionaries.VatRateEditView"; }
		}
    }
}
