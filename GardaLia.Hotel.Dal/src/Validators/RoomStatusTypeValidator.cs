/*
 * Validates a RoomStatusType by requiring a non-empty Name and Shortcut, each with its own
 * resource message. The shortcut service is passed on to the base validator.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class RoomStatusTypeValidator : UniqueShortcutValidator<RoomStatusType>
    {
        public RoomStatusTypeValidator(IUniqueShortcutService shortcutService)
            : base(shortcutService)
        {
            RuleFor(c => c.Name).NotEmpty().WithMessage(DalRes.RoomStatusNameNotEmpty);
            RuleFor(c => c.Shortcut).NotEmpty().WithMessage(DalRes.RoomStatusShortcutNotEmpty);
        }
    }
}
