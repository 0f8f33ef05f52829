/*
 * Edits a company, a customer subtype, adding the company's full name and the guests linked to it
 * on top of the shared customer fields. Validation runs through BookingService, while saving and
 * GetService use PaymentService; both services are created by the customer base class. SetUpModel
 * first lets the base copy the customer fields, then sets the name and loads the guests for the
 * company's Id.
 */
using System;
using System.Collections.ObjectModel;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// Orders 89 to 92 on Resource 2 match the company list view model, which adds management at
    /// order 93.
    /// </summary>
    [CreatePermission(Resource = 2, Order = 89, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionAddCompany")]
    [UpdatePermission(Resource = 2, Order = 90, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionEditCompany")]
    [DeletePermission(Resource = 2, Order = 91, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionDeleteCompany")]
    [PreviewPermission(Resource = 2, Order = 92, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionPreviewCompany")]
    public class CompanyEditViewModel : CustomerEditViewModel<Company>
    {
        #region Overrides of BaseEditViewModel<Company,Int32>

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.CompanyEditView"; }
        }

        /// <summary>
        /// Bound to Model.FullName, which the delete question also shows.
        /// </summary>
        public string CompanyName
        {
            get { return Model.FullName; }
            set { Model.FullName = value; RaisePropertyChanged("CompanyName"); }
        }

        protected override string DeleteQuestionContnet
        {
            get { return Model == null ? String.Empty : String.Format(ViewModelRes.CompanyDeleteQuestionContent, Model.FullName); }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.CompanyDeleteQuestionTitle; }
        }

        protected override AbstractValidator<Company> Validator
        {
            get { return new CompanyValidator(BookingService); }
        }

        protected override DeleteValidator<Company, int> GetDeleteValidator()
        {
            return new DeleteCompanyValidator(BookingService);
        }

        /// <summary>
        /// PaymentService is returned here, whereas the company list view model returns
        /// BookingService.
        /// </summary>
        protected override BaseService GetService()
        {
            return PaymentService;
        }

        private ObservableCollection<Guest> _guestsInCompany;

        /// <summary>
        /// Each read reloads the guests for Model.Id from BookingService into the same collection,
        /// so bound controls see Clear and Add notifications rather than a new instance.
        /// </summary>
        public ObservableCollection<Guest> GuestsInCompany
        {
            get
            {
                InsertGuestCompany(Model.Id);
                return _guestsInCompany;
            }
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            var result = viewMode == ViewMode.Create ? ViewModelRes.CompanyEditViewNewTitle : String.Empty;

            if (String.IsNullOrEmpty(result))
            {
                result = viewMode == ViewMode.Preview ? ViewModelRes.CompanyEditViewPreviewTitle : ViewModelRes.CompanyEditViewUpdateTitle;
            }
            return result;
        }

        protected override void SetUpModel(Company model)
        {
            base.SetUpModel(model);
            CompanyName = model.FullName;
            InsertGuestCompany(model.Id);
        }

        /// <summary>
        /// Create and update both call SaveOrUpdateCompany, so one method handles new and existing
        /// companies.
        /// </summary>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            PaymentService.SaveOrUpdateCompany(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            PaymentService.SaveOrUpdateCompany(Model);
        } 
        #endregion

        /// <summary>
        /// Creates the collection on first use, then clears it and adds every guest returned for
        /// the given company Id.
        /// </summary>
        private void InsertGuestCompany(int companyId)
        {
            if (_guestsInCompany == null)
                _guestsInCompany = new ObservableCollection<Guest>();

            _guestsInCompany.Clear();
            foreach (var g in BookingService.GetGuestsByCompany(companyId))
                _guestsInCompany.Add(g);
        }
    }
}
