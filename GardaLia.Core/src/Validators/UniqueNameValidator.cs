/*
 * Adds one whole-object rule to the date checks of BaseValidator. The rule asks the service
 * whether the entity's name is unique apart from its own Id. An empty name passes this rule.
 */
using FluentValidation.Results;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Validators
{
    /// <summary>
    /// Fails when another entity of the type already has the name.
    /// </summary>
    public class UniqueNameValidator<T> : BaseValidator<T> where T : BaseEntity<int>
    {
        public UniqueNameValidator(IUniqueNameService service)
            : this(service, null)
        {
        }

        public UniqueNameValidator(IUniqueNameService service, string uniqueFailedMessage)
        {
            Service = service;
            // A null or empty message falls back to CoreRes.BaseEntityDuplicateName, and {0} is
            // filled with the name.
            var message = string.IsNullOrEmpty(uniqueFailedMessage) ? CoreRes.BaseEntityDuplicateName : uniqueFailedMessage;
            this.Custom(c => string.IsNullOrEmpty(c.Name) || Service.IsUniqueName<T>(c.Id, c.Name)
                                 ? null
                                 : new ValidationFailure("Name", string.Format(message, c.Name)));
        }

        protected IUniqueNameService Service { get; private set; }
    }
}
