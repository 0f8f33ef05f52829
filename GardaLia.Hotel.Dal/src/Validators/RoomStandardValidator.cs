/*
 * Requires a room standard to have a name, a shortcut and at least one standard bed, on top of the
 * shortcut uniqueness checks in UniqueShortcutValidator.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class RoomStandardValidator : UniqueShortcutValidator<RoomStandard>
    {
        public RoomStandardValidator(IUniqueShortcutService service)
            : base(service)
        {
            RuleFor(c => c.Name).NotEmpty()
                .WithMessage(DalRes.RoomStandardEmptyName);

            RuleFor(c => c.Shortcut).NotEmpty()
                .WithMessage(DalRes.RoomStandardEmptyShortcut);

            // GreaterThan(0) rejects both 0 and negative bed counts, so 1 is the smallest value
            // that passes.
            RuleFor(c => c.StandardBeds).GreaterThan(0)
                .WithMessage(DalRes.RoomStandardBedsEqualZero);
        }
    }
}
