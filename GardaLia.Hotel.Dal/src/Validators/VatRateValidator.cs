/*
 * Validates a VAT rate: it needs a name, both dates, a group with a nonzero id and DateFrom before
 * DateTo, and its dates must not overlap other rates of the same group loaded through the payment
 * service. Name uniqueness comes from the base validator with the given message.
 */
using FluentValidation;
using FluentValidation.Results;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;
using System.Linq;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.Dal.Validators {
    public class VatRateValidator : UniqueNameValidator<VatRate> {
         #region Constructor

        /// <summary>
        /// Основной конструктор
        /// </summary>
        /// <param name="service"> Сервис для получения конкретных данных для валидации </param>
        /// <param name="message"> Сообщение об ошибке, в случае неуникальности поля Name</param>
        public VatRateValidator(PaymentService service, string message)
            : base(service, message) {
            RuleFor(c => c.Name).NotEmpty().WithMessage(DalRes.VatRateNameNotEmpty);
            RuleFor(c => c.DateFrom).NotNull().WithMessage(DalRes.VatRateDateFromNotEmpty);
            RuleFor(c => c.DateTo).NotNull().WithMessage(DalRes.VatRateDateToNotEmpty);
            RuleFor(c => c.VatGroup).Must(MustBeVatGroupAssinged).WithMessage(DalRes.VatRateGroupNotEmpty);
            // Guarded by When so DateTo.Value is read only when both dates are set; missing dates
            // are reported by the NotNull rules instead.
            RuleFor(c => c.DateFrom).LessThan(c => c.DateTo.Value).When(c => c.DateFrom != null && c.DateTo != null).WithMessage(DalRes.VatRateDateToLessThenFrom);

            this.Custom((vat) => {
                       // Without a group there is nothing to compare; the Must rule already
                       // reports it.
                       if (vat.VatGroup == null || vat.VatGroup.Id == 0) return null;
                       var vatRates = service.GetVatRatesByGroupId(vat.VatGroup.Id);

                       var exist = vatRates.Any(x => {
                           // Skips the rate itself, so re-saving a stored rate doesn't clash with
                           // its own record.
                           if (x.Id == vat.Id)
                               return false;
                           // Example: existing 1–10 and new from 5: 1 <= 5 and 10 > 5, so overlap.
                           if ((x.DateFrom <= vat.DateFrom) && x.DateTo > vat.DateFrom)
                               return true;
                           // These two catch an existing range lying inside the new one or
                           // covering its end.
                           if ((x.DateFrom >= vat.DateFrom) && x.DateTo <= vat.DateTo)
                               return true;
                           if ((x.DateFrom <= vat.DateTo) && (x.DateTo >= vat.DateTo))
                               return true;
                           return false;
                       });

                       if (exist)
                           return new ValidationFailure("VatGroup", DalRes.VatRateGroupExistsInDate);

                       return null;
                   });
        }
        #endregion

        private bool MustBeVatGroupAssinged(VatRateGroup vatRateGroup) {
            return vatRateGroup != null && vatRateGroup.Id != 0;
        }
    }
}
