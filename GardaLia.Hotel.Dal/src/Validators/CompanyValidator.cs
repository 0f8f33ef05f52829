/*
 * Adds company rules on top of the base unique-shortcut checks: a full name is required, a group
 * with a non-zero Id must be set, and the email format is checked only when an email is filled in.
 */
using FluentValidation;

using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class CompanyValidator : UniqueShortcutValidator<Company>
    {
        public CompanyValidator(IUniqueShortcutService service)
            : base(service)
        {
            RuleFor(c => c.FullName).NotEmpty().WithMessage(DalRes.CompanyFullNameEmpty);
            RuleFor(c => c.Group.Id).NotEqual(0).WithMessage(DalRes.CompanyGroupEmpty);
            RuleFor(c => c.Email).EmailAddress().When(c => !string.IsNullOrEmpty(c.Email)).WithMessage(DalRes.InvalidEmailAddress);
        }
    }
}
