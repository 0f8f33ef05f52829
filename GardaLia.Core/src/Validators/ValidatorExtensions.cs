using System;
using FluentValidation;
using FluentValidation.Results;

namespace GardaLia.Core.Validators
{
    public static class ValidatorExtensions
    {
        /// <summary>
        /// A rule on the whole object: the failure the function returns is added; null adds none.
        /// </summary>
        public static void Custom<T>(this AbstractValidator<T> validator, Func<T, ValidationFailure> rule)
        {
            validator.RuleFor(c => c).Custom((instance, context) =>
            {
                var failure = rule(instance);
                if (failure != null)
                {
                    context.AddFailure(failure);
                }
            });
        }
    }
}
