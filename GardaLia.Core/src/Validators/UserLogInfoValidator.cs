/*
 * Validates a login attempt with FluentValidation. Login and password must be non-empty and a
 * connection must be chosen, and each failure carries a localized CoreRes message.
 */
using FluentValidation;
using GardaLia.Core.Entities;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Validators
{
    public class UserLogInfoValidator : AbstractValidator<UserLoginInfo>
    {
        public UserLogInfoValidator()
        {
            RuleFor(c => c.Login).NotEmpty()
                .WithMessage(CoreRes.UserLoginEmpty);
            RuleFor(c => c.Password).NotEmpty()
                .WithMessage(CoreRes.UserPasswordEmpty);
            // An id of 0 means no connection was picked; XmlConfigurationHelper never lists a
            // connection with Id 0.
            RuleFor(c => c.SelectedConnectionId).NotEqual(0)
                .WithMessage(CoreRes.DatabaseConnectionEmpty);
        }
    }
}
