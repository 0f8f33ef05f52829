/*
 * Validates booking template headers on top of the inherited shortcut rules. Shortcut and name
 * must be non-empty. Non-default headers need an allowed date range whose start is strictly before
 * its end. Priced room standards need a product, and extra services need positive quantities. A
 * default header fails if the shortcut service reports an existing default.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class TemplateHeaderValidator : UniqueShortcutValidator<TemplateHeader>
    {
        public TemplateHeaderValidator(IUniqueShortcutService service) : base(service)
        {
            RuleFor(c => c.Shortcut).NotEmpty().WithMessage(DalRes.TemplateHeaderShortcutEmpty);
            RuleFor(c => c.Name).NotEmpty().WithMessage(DalRes.TemplateHeaderNameEmpty);
            // Default headers skip both date checks, so their AllowFrom and AllowTo may stay null.
            RuleFor(c => c.AllowFrom).NotNull().When(c => !c.IsDefault).WithMessage(DalRes.TemplateHeaderAllowFromDate);
            RuleFor(c => c.AllowTo).NotNull().When(c => !c.IsDefault).WithMessage(DalRes.TemplateHeaderAllowToDate);
            // The null guards in When keep AllowTo.Value from throwing; the comparison is strict,
            // so equal start and end dates fail.
            RuleFor(c => c.AllowFrom).LessThan(c => c.AllowTo.Value).When(c => !c.IsDefault && c.AllowFrom != null && c.AllowTo != null).WithMessage(DalRes.TemplateHeaderAllowDateLessThen);
            RuleFor(c => c.TemplateRoomStandards).Must(HasAssingedProduct).WithMessage(DalRes.TemplateHeaderNotAssingedProducts);
            RuleFor(c => c.TemplateServices).Must(HasExtraServiceWithMinusAmount).WithMessage(DalRes.TemplateExtraServiceWitMinusAmount);

            this.Custom(c =>
                       {
                           // Returning null means no failure; only headers marked default are
                           // checked against the service.
                           if (!c.IsDefault) return null;

                           int id = c.Id;
                           // The header's own Id is passed to HasDefault; a true answer becomes a
                           // failure on the IsDefault property.
                           bool result = service.HasDefault<TemplateHeader>(id);
                           if (result) return new ValidationFailure("IsDefault", DalRes.TemplateHeaderDefaultDuplicate);
                           return null;
                       });
        }

        private static bool HasAssingedProduct(IList<TemplateRoomStandard> templateRoomStandards)
        {
            // A room standard passes when its price has HasPrice false or it has a product with a
            // non-zero Id; an empty list passes, and one priced standard without a product fails
            // the whole rule.
            return templateRoomStandards.All(templateStandard => !templateStandard.TemplateRoomPrice.HasPrice || (templateStandard.Product != null && templateStandard.Product.Id != 0));
        }

        private static bool HasExtraServiceWithMinusAmount(IList<TemplateExtraService> templateExtraService)
        {
            // Passes only when no extra service has a quantity of zero or less, e.g. quantities 1
            // and 0 fail, while an empty list passes.
            bool any = templateExtraService.Any(c => c.Quantity <= 0);
            return !any;
        }
    }
}
