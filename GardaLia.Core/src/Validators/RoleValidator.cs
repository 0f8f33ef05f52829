using System;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using GardaLia.Core.Entities;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Validators
{
    /// <summary>
    /// Checks a role: it needs a name, at least one ticked business function and, when a
    /// unique-name service is supplied, a name no other role has.
    /// </summary>
    public class RoleValidator : AbstractValidator<Role>
    {
        public RoleValidator(IUniqueNameService uniqueNameService)
        {
            RuleFor(c => c.Name).NotEmpty()
                .WithMessage(CoreRes.ValidationRoleNameEmpty);
            // The role screen lists every business function, ticked or not, so only ticked ones
            // count.
            RuleFor(c => c.BusinessFunctions).Must(c => c.Any(bf => bf.IsSelected))
                .WithMessage(CoreRes.ValidationRoleBfsEmpty);
            this.Custom(c =>
                       {
                           // The role's own Id is passed so that saving an existing role does not
                           // clash with its own stored name.
                           if (uniqueNameService != null && !string.IsNullOrEmpty(c.Name)
                               && !uniqueNameService.IsUniqueName<Role>(c.Id, c.Name))
                           {
                               return new ValidationFailure("Name", String.Format(CoreRes.RoleValidationNotUniqueName, c.Name));
                           }
                           return null;
                       });
        }
    }
}
