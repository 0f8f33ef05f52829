/*
 * Extends the unique-name checks for any int-keyed entity with a default-flag rule that runs only
 * for saved entities (Id not 0), asking the service for the current default of the same type.
 */
using FluentValidation;

using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class DefaultPropertyValidator<T> : UniqueNameValidator<T> where T : BaseEntity<int>
    {
        public DefaultPropertyValidator(IUniqueNameService service)
            : base(service)
        {
            RuleFor(c => c.IsDefault).Must(MustBeDefaultAssinged)
                .When(c => c.Id != 0)
                .WithMessage(DalRes.DefaultObjectNotAssinged);
        }

        #region Private methods

        /// <summary>
        /// Fails when the service finds no default of type T. If this entity is not marked default,
        /// the result is the found default's IsDefault flag. If it is marked default, the rule
        /// passes.
        /// </summary>
        private bool MustBeDefaultAssinged(bool isDefault)
        {
            var @default = Service.GetDefault<T>();
            if (@default == null) return false;
            if (!isDefault) return @default.IsDefault;

            return true;
        }
        #endregion

    }
}
