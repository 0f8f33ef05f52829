/*
 * Lists buildings and supplies the delete confirmation, the delete validator and the
 * BookingService that the base list view model uses, with ViewNamespace naming the building edit
 * view.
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
    /// Same resource and orders as the edit view model's permissions, plus a management permission
    /// at order 105.
    /// </summary>
    [CreatePermission(Resource = 2, Order = 101, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionAddBuilding")]
    [UpdatePermission(Resource = 2, Order = 102, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionEditBuilding")]
    [DeletePermission(Resource = 2, Order = 103, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionDeleteBuilding")]
    [PreviewPermission(Resource = 2, Order = 104, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionPreviewBuilding")]
    [ManagementPermission(Resource = 2, Order = 105, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionManagementBuilding")]
    public class BuildingListViewModel : BaseListViewModel<Building, Int32>
    {
        private readonly BookingService _bookingService;
        
        #region Constructors
        public BuildingListViewModel()
        {
            _bookingService = new BookingService(Session);
        }
        #endregion

        #region Overrides of BaseListViewModel<Building,Int32>

        protected override string DeleteQuestionContnet
        {
            get
            {
                // With no selected row the question text is empty; otherwise the selected
                // building's name fills the resource format.
                if (CurrentItem == null)
                    return String.Empty;

                var value = String.Format("{0}", CurrentItem.Name);
                return String.Format(ViewModelRes.BuildingDeleteQuestionContent, value);
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.BuildingDeleteQuestionTitle; }
        }

        /// <summary>
        /// The same DeleteBuildingValidator type the edit view model uses, so deletes from the list
        /// and from the edit screen are checked alike.
        /// </summary>
        protected override DeleteValidator<Building, int> GetDeleteValidator()
        {
            return new DeleteBuildingValidator(_bookingService);
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }
        
        /// <summary>
        /// Points at the building edit view, matching the string in BuildingEditViewModel.
        /// </summary>
        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.BuildingEditView"; }
        }

        #endregion
    }
}
