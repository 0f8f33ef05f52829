/*
 * Lists booking check-ins from BookingService, showing only those not yet checked out while
 * GetItems still returns all of them. Rows open the booking edit view using the booking header's
 * Id rather than the check-in's.
 */
using System.Collections.Generic;
using System.Linq;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.ViewModel.Bookings
{
    public class BookingListViewModel : BaseListViewModel<BookingCheckIn, long>
    {
        private readonly BookingService _bookingService;

        public BookingListViewModel()
        {
            _bookingService = new BookingService(Session);
            // Set together with the GetItemsSource override below, which supplies the shown rows.
            UseCustomItemsSource = true;
        }
        protected override string DeleteQuestionContnet
        {
            get { return string.Empty; }
        }
        protected override string DeleteQuestionTitle
        {
            get { return string.Empty; }
        }
        protected override GardaLia.Core.Validators.DeleteValidator<BookingCheckIn, long> GetDeleteValidator()
        {
            // No delete validator and empty delete texts: this list offers no deletion of its own.
            return null;
        }
        protected override IEnumerable<BookingCheckIn> GetItemsSource()
        {
            // Filters out checked-out stays and materializes the result with ToList; GetItems
            // below applies no filter.
            return _bookingService.GetBookingCheckIns().Where(c=>!c.IsCheckedOut).ToList();
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        protected override IEnumerable<BookingCheckIn> GetItems()
        {
            return _bookingService.GetBookingCheckIns();
        }

        /// <summary>
        /// Rows are check-ins: the edit view opens the row's booking.
        /// </summary>
        protected override object GetPreviewId(BookingCheckIn item)
        {
            // Relies on each check-in having a BookingRoomDetail with a BookingHeader.
            return item.BookingRoomDetail.BookingHeader.Id;
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.BookingEditView"; }
        }
    }
}
