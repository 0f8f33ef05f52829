/*
 * Refuses to delete a building when the booking service reports rooms for its Id through
 * HasRoomsInBuliding. A building without rooms passes, and the failure is attached to the Id
 * property.
 */
using FluentValidation.Results;

using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.Dal.Validators.DeleteValidators
{
    public class DeleteBuildingValidator : DeleteValidator<Building, int>
    {
        public DeleteBuildingValidator(BookingService bookingService)
        {
            this.Custom(c => 
            {
                var contains = bookingService.HasRoomsInBuliding(c.Id);
                if (!contains)
                {
                    return null;
                }
                return new ValidationFailure("Id", DalRes.CannotDeleteBuildingWithRooms);
            });
        }
    }
}
