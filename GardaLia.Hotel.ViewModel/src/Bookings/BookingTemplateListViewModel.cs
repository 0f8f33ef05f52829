/*
 * Gives the generic list view for booking templates its delete question texts, edit view type
 * name, default delete validator and delete action, all backed by one BookingService built on the
 * base Session.
 */
using System;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.ViewModel.Properties;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Bookings
{
    /// <summary>
    /// Five attributes cover create, preview, management, update and delete, each labelled from a
    /// ViewModelRes key.
    /// </summary>
    [CreatePermission(74, 3, typeof(ViewModelRes), "PermissionAddTemplateBooking")]
    [PreviewPermission(77, 3, typeof(ViewModelRes), "PermissionPreviewTemplateBooking")]
    [ManagementPermission(78, 3, typeof(ViewModelRes), "PermissionManagementTemplateBooking")]
    [UpdatePermission(75, 3, typeof(ViewModelRes), "PermissionEditTemplateBooking")]
    [DeletePermission(76, 3, typeof(ViewModelRes), "PermissionDeleteTemplateBooking")]
    public class BookingTemplateListViewModel : BaseListViewModel<TemplateHeader, int>
    {
        #region Variables

        private readonly BookingService _bookingService;

        #endregion

        #region Constructors

        public BookingTemplateListViewModel()
        {
            _bookingService = new BookingService(Session);
        }
 
        #endregion

        #region Implement abstracts

        protected override string DeleteQuestionContnet
        {
            // Inserts the current item's name, so CurrentItem must be set when this is read.
            get { return String.Format(ViewModelRes.TemplateDeleteQuestionContent, CurrentItem.Name); }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.TemplateDeleteQuestionTitle; }
        }

        protected override string ViewNamespace
        {
            // Full type name of the edit view opened for a template.
            get { return "DorvoTia.Views.Bookings.BookingTemplateEditView"; }
        }

        /// <summary>
        /// Deletion is handed to BookingService.DeleteTemplate.
        /// </summary>
        protected override void Delete(TemplateHeader model)
        {
            _bookingService.DeleteTemplate(model);
        }

        protected override GardaLia.Core.Validators.DeleteValidator<TemplateHeader, int> GetDeleteValidator()
        {
            return new DeleteDefaultValidator<TemplateHeader, int>();
        }
        protected override BaseService GetService()
        {
            return _bookingService;
        }
       


        #endregion
    }
}
