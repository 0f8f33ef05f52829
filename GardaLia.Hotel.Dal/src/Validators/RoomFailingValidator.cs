/*
 * Validates a RoomFailing period. It requires a room, an end date and a start that is not after
 * the end, and both dates must pass MinDate. A custom rule then queries the booking service. A new
 * failing (Id 0) must have its room among the rooms SearchRooms returns for the period. A saved
 * failing must not overlap another failing of the same room.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.Dal.Validators
{
    /// <summary>
    /// Domain object validator for RoomFailing.
    /// </summary>
    public class RoomFailingValidator : BaseValidator<RoomFailing>
    {
        public RoomFailingValidator(BookingService bookingService)
        {
            RuleFor(c => c.Room).NotEmpty().WithMessage(DalRes.RoomFailingNoRoom);
            RuleFor(c => c.EndDate).NotNull().WithMessage(DalRes.RoomFailingNoEndDate);
            RuleFor(c => c.StartDate).LessThanOrEqualTo(c => c.EndDate.Value).When(c => c.EndDate.HasValue).WithMessage(DalRes.RoomFailingCreateDateLessThenEndDate);
            RuleFor(c => c.StartDate).Must(MinDate).WithMessage(MinDateFailMessage);
            RuleFor(c => c.EndDate.Value).Must(MinDate).When(c => c.EndDate.HasValue).WithMessage(MinDateFailMessage);
            this.Custom(m =>
            {
                // Returning null adds no failure, so the service checks are skipped without a room
                // id or end date.
                if (m.Room == null || m.Room.Id == 0 || !m.EndDate.HasValue)
                    return null;
                int roomId = m.Room.Id;

                var booking = bookingService.SearchRooms(m.StartDate, m.EndDate.Value);
                ValidationFailure result = null;
                if (m.Id == 0 && !booking.Any(c=>c.Id == roomId))
                {
                    result = new ValidationFailure("Id", DalRes.RoomFailingCoverOtherBooking);
                }
                // New failings stop here, so only saved ones reach the overlap query.
                if (m.Id == 0)
                    return result;
                var failings = bookingService.GetRoomFailings(roomId, m.StartDate, m.EndDate.Value);
                // Excluding its own Id keeps an edited failing from clashing with its stored row.
                if (failings.Any(c=>c.Id!=m.Id))
                {
                    result = new ValidationFailure("Id", DalRes.RoomFailingCoverOtherFailing);
                }

                return result;
            });
        }
    }
}
