/*
 * Refuses to delete a booking while any of its rooms holds a check-in that is checked in but not
 * yet checked out; check-ins that are not started or are finished do not block it.
 */
using System.Linq;

using FluentValidation.Results;

using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators.DeleteValidators
{
    public class DeleteBookingValidator : DeleteValidator<BookingHeader, long>
    {
        public DeleteBookingValidator()
        {
            this.Custom(c => 
            {
                var checkins = c.Rooms.SelectMany(p => p.CheckIns).Where(p => p.IsCheckedIn && !p.IsCheckedOut);
                if (checkins.Count() != 0)
                {
                    return new ValidationFailure("CheckIns", DalRes.DeleteBookingValidationFailed);
                }
                return null;
            });
        }
    }
}
