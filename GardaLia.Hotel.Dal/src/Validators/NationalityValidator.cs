/*
 * Requires a nationality to have both a name and a shortcut, each failing with its own resource
 * message, on top of whatever rules DefaultPropertyValidator builds from the shortcut service.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class NationalityValidator : DefaultPropertyValidator<Nationality>
    {
        public NationalityValidator(IUniqueShortcutService service) : base(service)
        {
            RuleFor(c => c.Name).NotEmpty()
                .WithMessage(DalRes.NationalityNameEmpty);

            RuleFor(c => c.Shortcut).NotEmpty()
                .WithMessage(DalRes.NationalityShortcutEmpty);
        }
    }
}
