/*
 * Edits a VAT rate: its symbol (stored as Model.Name), percent value, validity dates and VAT
 * group. SetUpModel stamps a creation time on new rates and copies the model's values through the
 * bound properties so change notifications fire. The DateTo setter moves a first-entered end date
 * to 23:59 of that day. VAT groups are loaded lazily from one PaymentService, which also provides
 * validation and does the saving for both create and update.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
 [CreatePermission(42, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddVatRate"),
  DeletePermission(44, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteVatRate"),
  PreviewPermission(45, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewVatRate"),
  UpdatePermission(43, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditVatRate")]
	public class VatRateEditViewModel : BaseEditViewModel<VatRate, int>
	{
		/// <summary>
		/// Created once in the constructor; used by the validator, the group list, GetService and
		/// both save paths.
		/// </summary>
		private readonly PaymentService _paymentService;
		public VatRateEditViewModel()
		{
			_paymentService = new PaymentService(Session);
		}

		protected override string DeleteQuestionContnet
		{
			get { return Model == null ? string.Empty : string.Format(ViewModelRes.VatRateDeleteQuestionContent, Model.Name); }
		}

		protected override string DeleteQuestionTitle
		{
			get { return ViewModelRes.VatRateDeleteQuestionTitle; }
		}

		/// <summary>
		/// Each read builds a new validator, and its uniqueness message is formatted with the
		/// model's name at that moment.
		/// </summary>
		protected override AbstractValidator<VatRate> Validator
		{
			get { return new VatRateValidator(_paymentService, string.Format(ViewModelRes.SaveVatRateUniqueSymbolFailed, Model.Name)); }
		}

	    public DateTime? DateFrom
	    {
		    get { return Model.DateFrom; }
		    set
		    {
				Model.DateFrom = value;
				RaisePropertyChanged("DateFrom");
		    }
	    }

		public DateTime? DateTo
		{
			get { return Model.DateTo; }
			set
			{
				// Only the first value given to an empty DateTo is moved to 23:59:00 of the chosen
				// day, so a day picked at midnight covers the whole day. Later edits, and clearing
				// the date with null, are stored as given.
				DateTime? addTime = value;
				if (value != null)
				{
					if (Model.DateTo == null) //Первый ввод
					{
						addTime = new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, 23, 59, 0);
					}
				}

				Model.DateTo = addTime;
				RaisePropertyChanged("DateTo");
			}
		}

		public string Symbol
		{
			get { return Model.Name; }
			set
			{
				Model.Name = value;
				RaisePropertyChanged("Symbol");
			}
		}

		public int PercentValue
		{
			get { return Model.PercentValue; }
			set
			{
				Model.PercentValue = value;
				RaisePropertyChanged("PercentValue");
			}
		}

		protected override string ViewNamespace
		{
			get { return "DorvoTia.Views.Dictionaries.VatRateEditView"; }
		}

		private readonly ObservableCollection<VatRateGroup> _vatGroups = new ObservableCollection<VatRateGroup>();

		/// <summary>
		/// Fills the group list from the service the first time it is read while empty. If the
		/// service returns no groups, the list stays empty and the query runs again on the next
		/// read.
		/// </summary>
		public ObservableCollection<VatRateGroup> VatGroups
		{
			get
			{
				if (_vatGroups.Count != 0) return _vatGroups;

				foreach (var vatRateGroup in _paymentService.GetVatRateGroups())
				{
					_vatGroups.Add(vatRateGroup);
				}

				return _vatGroups;
			}
		}

		public int? SelectedGroupVatId
		{
			get
			{
				if (Model.VatGroup == null || Model.VatGroup.Id == 0)
				{
					return null;
				}

				return Model.VatGroup.Id;
			}
			set
			{
				// A null selection becomes id 0. Unless a loaded group has id 0, this clears
				// Model.VatGroup to null, and unlike the template diet there is no default
				// fallback.
				int vatGroupId = 0;
				if (value != null)
				{
					vatGroupId = value.Value;
				}

				// This searches VatGroups, which loads the groups first if they have not been read
				// yet.
				Model.VatGroup = VatGroups.SingleOrDefault(c => c.Id == vatGroupId);
				RaisePropertyChanged("SelectedGroupVatId");
			}
		}

		protected override DeleteValidator<VatRate, int> GetDeleteValidator()
		{
			return null;
		}

		protected override BaseService GetService()
		{
			return _paymentService;
		}

		protected override string GetTitle(ViewMode viewMode)
		{
			string result = viewMode == ViewMode.Create ? ViewModelRes.VatRateEditViewNewTitle : string.Empty;

			if (string.IsNullOrEmpty(result))
			{
				result = viewMode == ViewMode.Preview ? ViewModelRes.VatRateEditViewPreviewTitle : ViewModelRes.VatRateEditViewUpdateTitle;
			}

			return result;
		}

		protected override void SetUpModel(VatRate model)
		{
			// Only a new rate (Id 0) gets CreateDate set to the current local time; existing rates
			// keep their stored value.
			if (model.Id == 0)
			{
				//Default setting
				Model.CreateDate = DateTime.Now;
			}
			Symbol = model.Name;
			PercentValue = model.PercentValue;
			DateFrom = model.DateFrom;
			DateTo = model.DateTo;
			int? vatGroupId = null;
			if (model.VatGroup != null && model.VatGroup.Id != 0)
			{
				vatGroupId = model.VatGroup.Id;
			}
			// A missing group or a group with Id 0 arrives as null, which leaves the rate without
			// a group.
			SelectedGroupVatId = vatGroupId;
		}

		/// <summary>
		/// Create and update share SaveOrUpdateVatRate.
		/// </summary>
		protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
		{
			_paymentService.SaveOrUpdateVatRate(Model);
		}

		protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
		{
			_paymentService.SaveOrUpdateVatRate(Model);
		}
	}
}
