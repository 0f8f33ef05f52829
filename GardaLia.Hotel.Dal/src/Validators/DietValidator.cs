/*
 * Requires a diet to have both a name and a shortcut, while the base validator is given the
 * shortcut service for its own checks.
 */
namespace GardaLia.Hotel.Dal.Validators
{
    using FluentValidation;

    using GardaLia.Core;
    using GardaLia.Hotel.Dal.Dto;
    using GardaLia.Hotel.Dal.Properties;

    public class DietValidator : DefaultPropertyValidator<Diet>
    {
        public DietValidator(IUniqueShortcutService uniqueShortcutService) : base(uniqueShortcutService)
        {
            this.RuleFor(c => c.Name).NotEmpty().WithMessage(DalRes.DietNameNotEmpty);
            this.RuleFor(c => c.Shortcut).NotEmpty().WithMessage(DalRes.DietShortcutNotEmpty);
        }
    }
}
