/*
 * Validates a user record with FluentValidation. Four text fields are required, and a custom rule
 * asks the injected IUniqueNameService whether the login is already taken.
 */
using FluentValidation;
using GardaLia.Core.Entities;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Validators
{
    public class UserValidator : AbstractValidator<User>
    {
        public UserValidator(IUniqueNameService uniqueNameService)
        {
            RuleFor(c => c.FirstName).NotEmpty()
                .WithMessage(CoreRes.UserFirstNameEmpty);
            RuleFor(c => c.LastName).NotEmpty()
                .WithMessage(CoreRes.UserLastNameEmpty);
            RuleFor(c => c.Login).NotEmpty()
                .WithMessage(CoreRes.UserLoginEmpty);
            RuleFor(c => c.Password).NotEmpty()
                .WithMessage(CoreRes.UserPasswordEmpty);
            this.Custom(c =>
                       {
                           // The uniqueness check is skipped when no service was passed or the
                           // login is empty; an empty login already fails the NotEmpty rule above.
                           if (uniqueNameService != null && !string.IsNullOrEmpty(c.Login))
                           {
                               var isValid = uniqueNameService.IsUniqueLogin(c.Id, c.Login);
                               if (!isValid)
                               {
                                   // The failure is attached to the Login property, so it is
                                   // reported against that field.
                                   return new FluentValidation.Results.ValidationFailure("Login", CoreRes.UserLoginExists);
                               }
                           }
                           // Returning null tells the Custom rule that there is no failure.
                           return null;
                       });
        }
    }
}
