/*
 * Blocks deleting a booking confirmation type that any booking still uses, and puts the type's
 * name into the failure message.
 */
using FluentValidation.Results;

using GardaLia.Core.Validators;

using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Services;
using System.Linq;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Validators.DeleteValidators
{
    public class DeleteBookingConfirmTypeValidator : DeleteValidator<BookingConfirmType, int>
    {
        public DeleteBookingConfirmTypeValidator(BookingService bookingService)
        {
            this.Custom(c =>
            {
                bookingService.GetBookingCheckIns();
                // Bookings without a confirmation type are skipped by the null check; any match,
                // even one, fails the delete on the Id property.
                var count = bookingService.GetBookings().Count(n => n.ConfirmType != null && n.ConfirmType.Id == c.Id);

                if (count != 0)
                {
                    return new ValidationFailure("Id", string.Format(DalRes.DeleteBookingConfrimTypeInReservation, c.Name));
                }
                return null;
            });

        }
    }
}
