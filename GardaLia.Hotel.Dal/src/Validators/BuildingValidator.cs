/*
 * Checks a building before it is saved: its name must be present, and every extra room except
 * those with Id -1 must have a name. Name uniqueness comes from the UniqueNameValidator base.
 */
using FluentValidation;
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;
using System.Linq;

namespace GardaLia.Hotel.Dal.Validators
{
    public class BuildingValidator : UniqueNameValidator<Building>
    {
        public BuildingValidator(IUniqueNameService session)
            : base(session)
        {
            RuleFor(c => c.Name).NotEmpty().NotNull()
                .WithMessage(DalRes.BuildingNameNotEmpty);

            RuleFor(c => c.ExtraRooms).Must(MustBeExtraRoomsWithoutEmptyNames).
                WithMessage(DalRes.ExtraRoomNotEmpty);
        }

        private bool MustBeExtraRoomsWithoutEmptyNames(IList<ExtraRoom> extraRooms)
        {
            // Rooms with Id -1 are exempt, so an unnamed room with Id -1 passes, while an unnamed
            // room with Id 0 or 5 fails. An empty list passes.
            var response = extraRooms.Any(c => c.Id != -1 && string.IsNullOrEmpty(c.Name)) == false;
            return response;
        }
    }
}
