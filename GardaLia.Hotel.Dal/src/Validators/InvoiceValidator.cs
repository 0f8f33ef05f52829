/*
 * Checks an invoice header before saving: a payment type and a customer must be set, and the
 * detail lines are checked three ways, each with its own message.
 */
namespace GardaLia.Hotel.Dal.Validators
{
    using System.Collections.Generic;
    using System.Linq;

    using FluentValidation;

    using GardaLia.Hotel.Dal.Dto.Sale;
    using GardaLia.Hotel.Dal.Properties;

    public class InvoiceValidator : AbstractValidator<InvoiceHeader>
    {
        public InvoiceValidator()
        {
            this.RuleFor(c => c.PaymentType).NotNull().WithMessage(DalRes.InvoiceValidationNoPaymentForm);
            this.RuleFor(c => c.Customer).NotNull().WithMessage(DalRes.InvoiceValidationNoCustomer);
            this.RuleFor(c => c.Details).Must(MustBeNotEmptyDetails).WithMessage(DalRes.InvoiceValidationNoLines);
            this.RuleFor(c => c.Details).Must(MustBeNoMinusPrice).WithMessage(DalRes.InvoiceValidationInvalidPrice);
            this.RuleFor(c => c.Details).Must(MustBeNoZeroQuantity).WithMessage(DalRes.InvoiceValidationInvalidQuantity);
        }

        private bool MustBeNotEmptyDetails(IList<InvoiceDetail> details)
        {
            // Passes when at least one line has a saved product (Id not 0), and lines without a
            // product may sit alongside it.
            return details.Any(c => c.Product != null && c.Product.Id != 0);
        }

        private bool MustBeNoMinusPrice(IList<InvoiceDetail> details)
        {
            // Rejects a zero gross price as well as a negative one, on any line, including lines
            // without a product.
            return !details.Any(c => c.PriceVat <= decimal.Zero);
        }

        private bool MustBeNoZeroQuantity(IList<InvoiceDetail> details)
        {
            return !details.Any(c => c.Quantity <= decimal.Zero);
        }
    }
}
