/*
 * Requires a payment type to have a non-empty name, in addition to the rules the
 * DefaultPropertyValidator base sets up from the given name service.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class PaymentTypeValidator : DefaultPropertyValidator<PaymentType>
    {
        public PaymentTypeValidator(IUniqueNameService service)
            : base(service)
        {
            RuleFor(c => c.Name).NotEmpty()
                .WithMessage(DalRes.PaymentTypeNotEmpty);
        }
    }
}
