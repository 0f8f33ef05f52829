/*
 * Validates product units: the name and the shortcut must be non-empty, alongside the uniqueness
 * checks of UniqueShortcutValidator, whose failure messages are passed in through the constructor.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class ProductUnitValidator : UniqueShortcutValidator<ProductUnit>
    {
        /// <summary>
        /// Chains to the public constructor with empty uniqueness messages, so derived validators
        /// still get the name and shortcut rules.
        /// </summary>
        protected ProductUnitValidator(IUniqueShortcutService service)
            : this(service, string.Empty, string.Empty)
        {
            
        }

        public ProductUnitValidator(IUniqueShortcutService service, string uniqueFailedMessage, string uniqueShortcutFailedMessage)
            : base(service, uniqueFailedMessage, uniqueShortcutFailedMessage)
        {
            RuleFor(c => c.Name).NotEmpty()
                .WithMessage(DalRes.ProductUnitNameNotEmpty);

            RuleFor(c => c.Shortcut).NotEmpty()
                .WithMessage(DalRes.ProductUnitShortcutNotEmpty);
        }
    }
}
