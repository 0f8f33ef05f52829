/*
 * Lists companies using BookingService and provides the delete confirmation text and validation.
 * After the base refresh of an item it also refreshes that item's Address through Service, and
 * ViewNamespace names the company edit view.
 */
using System;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The management permission at order 93 extends the orders 89 to 92 shared with the company
    /// edit view model.
    /// </summary>
    [CreatePermission(Resource = 2, Order = 89, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionAddCompany")]
    [UpdatePermission(Resource = 2, Order = 90, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionEditCompany")]
    [DeletePermission(Resource = 2, Order = 91, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionDeleteCompany")]
    [PreviewPermission(Resource = 2, Order = 92, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionPreviewCompany")]
    [ManagementPermission(Resource = 2, Order = 93, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionManagementCompany")]
    public class CompanyListViewModel : BaseListViewModel<Company, Int32>
    {
        private readonly BookingService _bookingService;

        #region Constructors
        public CompanyListViewModel()
        {
            _bookingService = new BookingService(Session);
        }
        #endregion

        #region Overrides of BaseListViewModel<Company,Int32>

        /// <summary>
        /// Empty when no row is selected; otherwise the selected company's FullName is formatted
        /// into the question.
        /// </summary>
        protected override string DeleteQuestionContnet
        {
            get { return CurrentItem == null ? String.Empty : String.Format(ViewModelRes.CompanyDeleteQuestionContent, CurrentItem.FullName); }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.CompanyDeleteQuestionTitle; }
        }

        protected override DeleteValidator<Company, int> GetDeleteValidator()
        {
            return new DeleteCompanyValidator(_bookingService);
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }
        /// <summary>
        /// The base refresh runs first, then the company's nested Address is refreshed through
        /// Service as well.
        /// </summary>
        protected override void RefreshNestedModels(Company sourceItem)
        {
            base.RefreshNestedModels(sourceItem);
            Service.Refresh(sourceItem.Address);
        }
        
        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.CompanyEditView"; }
        }

        #endregion
    }
}
