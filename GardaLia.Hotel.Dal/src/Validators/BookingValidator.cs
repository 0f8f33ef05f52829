/*
 * Checks a booking header before it is saved. Payer type 1 needs an owner with a non-zero Id.
 * Payer type 2 needs some check-in flagged as payer. Every room needs at least one assigned guest.
 * Each room is then checked against the booking service for a result from GetRoomFailingBy and for
 * other bookings of the same room in its date range. Each Custom rule returns null to pass, or
 * stops at the first failure it meets, so only one room problem is reported per rule.
 */
using System.Collections.Generic;
using System.Linq;

using FluentValidation;
using FluentValidation.Results;
using GardaLia.Core.Validators;

using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.Dal.Validators
{
    public class BookingValidator : AbstractValidator<Dto.Bookings.BookingHeader>
    {
        public BookingValidator(BookingService bookingService)
        {
            RuleFor(c => c.Owner).NotNull().When(c => c.PayerType.Id == 1).WithMessage(DalRes.BookingValidationOwnerError);
            // The Owner != null condition keeps Owner.Id from being read on a missing owner; that
            // case is already reported by the rule above.
            RuleFor(c => c.Owner.Id).NotEqual(0).When(c => c.Owner != null && c.PayerType.Id == 1).WithMessage(DalRes.BookingValidationOwnerError);
            RuleFor(c => c.Rooms).Must(MustBeGuestAssinged).WithMessage(DalRes.BookingValidationRoomWithoutGuest);
            this.Custom(c => 
            {
                if (c.PayerType.Id == 2)
                {
                    // The payer may sit in any room, so check-ins from all rooms are flattened and
                    // searched together.
                    var payer = c.Rooms.SelectMany(checkIn => checkIn.CheckIns).Where(checkIn => checkIn.IsPayer).FirstOrDefault();
                    if (payer == null)
                        return new ValidationFailure("CheckIns", DalRes.BookingValidationSelectionOwnerError);
                }
                return null;
            });

            this.Custom(booking =>
            {
                foreach (var bookedRoom in booking.Rooms)
                {
                    // Do not check if the booking already exists
                    if (bookedRoom.Id == 0)
                    {
                        // Check if the booking is in the past
                        if (bookedRoom.BookingFrom.Date < System.DateTime.Today)
                            return new ValidationFailure("Rooms", DalRes.BookingValidationDateEarlierThenToday);
                    }

                    var from = bookedRoom.BookingFrom;
                    var to = bookedRoom.BookingTo;
                    var roomId = bookedRoom.Room.Id;
                    
                    // Check if it faling
                    var failing = bookingService.GetRoomFailingBy(from, to, roomId);
                    if (failing != null)
                        return new ValidationFailure("Rooms", DalRes.BookingValidationInvalidDateFailing);

                    // Check if it booked
                    var booked = bookingService.GetBookingDetailBy(from, to, roomId).Where(c => c.Id != bookedRoom.Id).Count();
                    if (booked > 0)
                        return new ValidationFailure("Rooms", DalRes.BookingValidationInvalidDateBooking);
                }
                return null;
            });
        }

        #region Private methods

        private bool MustBeGuestAssinged(IList<Dto.Bookings.BookingRoomDetail> rooms)
        {
            foreach (var room in rooms)
            {
                // A room fails when none of its check-ins has a guest with a non-zero Id; a room
                // with no check-ins also fails, because All is true on an empty sequence.
                if (room.CheckIns.All(c => c.Guest == null || c.Guest.Id == 0))
                    return false;
            }
            return true;
        }

        #endregion
    }
}
