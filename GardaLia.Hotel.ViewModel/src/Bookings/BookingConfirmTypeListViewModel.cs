/*
 * List screen for booking confirmation types that reuses the edit model's pieces: a BookingService
 * built on the Session, the same delete validator and delete question, and the same edit view for
 * opening rows. Besides add, edit, delete and preview it also declares management permission 67,
 * which the edit model does not carry.
 */
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;
using GardaLia.Core.PermissonAttributes;
namespace GardaLia.Hotel.ViewModel.Bookings
{
    /// <summary>
    /// Ids 63 to 66 repeat those on BookingConfirmTypeEditViewModel; 67 is declared only on this
    /// list.
    /// </summary>
    [CreatePermission(63, PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddBookingConfirm")]
    [UpdatePermission(64, PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditBookingConfirm")]
    [DeletePermission(65, PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteBookingConfirm")]
    [ManagementPermission(67, PermissionModule.Reception, typeof(ViewModelRes), "PermissionManagementBookingConfirm")]
    [PreviewPermission(66, PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewBookingConfirm")]
    public class BookingConfirmTypeListViewModel : BaseListViewModel<BookingConfirmType, int>
    {
        private readonly BookingService _bookingService;

        public BookingConfirmTypeListViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // With no row selected the question is an empty string instead of formatting a
                // null name.
                return CurrentItem != null ? string.Format(ViewModelRes.BookingConfirmTypeDeleteQuestionContent, CurrentItem.Name) : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.BookingConfirmTypeDeleteQuestionTitle; }
        }

        protected override GardaLia.Core.Validators.DeleteValidator<BookingConfirmType, int> GetDeleteValidator()
        {
            // Built on the same _bookingService that GetService returns.
            return new Dal.Validators.DeleteValidators.DeleteBookingConfirmTypeValidator(_bookingService);
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        protected override string ViewNamespace
        {
            // Rows open in the edit view of BookingConfirmTypeEditViewModel.
            get { return "DorvoTia.Views.Bookings.BookingConfirmTypeEditView"; }
        }
    }
}
