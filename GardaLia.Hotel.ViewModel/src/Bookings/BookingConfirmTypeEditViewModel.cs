/*
 * Edit screen for a booking confirmation type, which has a single Name field. The constructor
 * builds one BookingService on the view model's Session, and that instance backs the unique-name
 * validator, the delete validator, GetService and the save in both create and update. The
 * permission attributes declare ids 63 to 66 for add, edit, delete and preview, the same ids the
 * list view model declares.
 */
using System.Resources;
using System.Windows.Ink;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;
using GardaLia.Core.PermissonAttributes;
namespace GardaLia.Hotel.ViewModel.Bookings
{
    /// <summary>
    /// These ids must match the ones on BookingConfirmTypeListViewModel so both screens are
    /// governed by the same rights.
    /// </summary>
    [CreatePermission(63,PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddBookingConfirm")]
    [UpdatePermission(64, PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditBookingConfirm")]
    [DeletePermission(65, PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteBookingConfirm")]
    [PreviewPermission(66, PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewBookingConfirm")]
    public class BookingConfirmTypeEditViewModel : BaseEditViewModel<BookingConfirmType, int>
    {
        private readonly BookingService _bookingService;

        public BookingConfirmTypeEditViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.BookingConfirmTypeEditView"; }
        }
        #region Properties

        public string Name
        {
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                RaisePropertyChanged("Name");
            }
        }

        #endregion

        #region Implement abstract methods and properites

        protected override string DeleteQuestionContnet
        {
            get
            {
                // Guards against a missing Model, giving an empty question instead of formatting a
                // null name.
                return Model != null ? string.Format(ViewModelRes.BookingConfirmTypeDeleteQuestionContent, Model.Name) : string.Empty;
            }
        }
        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.BookingConfirmTypeDeleteQuestionTitle; }
        }

        protected override AbstractValidator<BookingConfirmType> Validator
        {
            // Name uniqueness is checked against data reached through the same BookingService,
            // built fresh on each read.
            get { return new UniqueNameValidator<BookingConfirmType>(_bookingService); }
        }

        protected override DeleteValidator<BookingConfirmType, int> GetDeleteValidator()
        {
            return new Dal.Validators.DeleteValidators.DeleteBookingConfirmTypeValidator(_bookingService);
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            // Create gives the "new" title; any other mode falls through to preview for Preview
            // and the update title for everything else.
            var result = viewMode == ViewMode.Create ? ViewModelRes.BookingConfirmEditViewNewTitle : string.Empty;

            if (string.IsNullOrEmpty(result))
            {
                result = viewMode == ViewMode.Preview ? ViewModelRes.BookingConfirmEditViewPreviewTitle : ViewModelRes.BookingConfirmEditViewUpdateTitle;
            }

            return result;
        }

        protected override void SetUpModel(BookingConfirmType model)
        {
            // Assigns through the property rather than the field so the view is notified of the
            // loaded name.
            Name = model.Name;
        }

        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // Create and update both call the same SaveOrUpdate method.
            _bookingService.SaveOrUpdateBookingConfirmType(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _bookingService.SaveOrUpdateBookingConfirmType(Model);
        }
        #endregion
    }
}
