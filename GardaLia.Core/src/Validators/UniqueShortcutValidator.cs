/*
 * Extends the name rule with a shortcut rule. The base constructor registers the name check first,
 * so both failures can be reported together. An empty shortcut passes.
 */
using FluentValidation.Results;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Validators
{
    /// <summary>
    /// Fails when another entity of the type already has the name or the shortcut.
    /// </summary>
    public class UniqueShortcutValidator<T> : UniqueNameValidator<T> where T : BaseEntity<int>
    {
        public UniqueShortcutValidator(IUniqueShortcutService service)
            : this(service, null, null)
        {
        }

        public UniqueShortcutValidator(IUniqueShortcutService service, string uniqueFailedMessage, string uniqueShortcutFailedMessage)
            : base(service, uniqueFailedMessage)
        {
            // A null or empty message falls back to CoreRes.BaseEntityDuplicateShortcut, and {0}
            // is filled with the shortcut.
            var message = string.IsNullOrEmpty(uniqueShortcutFailedMessage) ? CoreRes.BaseEntityDuplicateShortcut : uniqueShortcutFailedMessage;
            // The shortcut is checked against other entities of the same type, with the entity's
            // own Id passed so it does not clash with itself.
            this.Custom(c => string.IsNullOrEmpty(c.Shortcut) || service.IsUniqueShortcut<T>(c.Id, c.Shortcut)
                                 ? null
                                 : new ValidationFailure("Shortcut", string.Format(message, c.Shortcut)));
        }
    }
}
