/*
 * Checks an extra service: its name must be filled in, and the base class is given the name
 * service for its own checks.
 */
namespace GardaLia.Hotel.Dal.Validators
{
    using FluentValidation;

    using GardaLia.Core;
    using GardaLia.Core.Validators;
    using GardaLia.Hotel.Dal.Dto;
    using GardaLia.Hotel.Dal.Properties;

    public class ExtraServiceValidator : UniqueNameValidator<ExtraService>
    {
        public ExtraServiceValidator(IUniqueNameService service) : base(service)
        {
            this.RuleFor(c => c.Name).NotEmpty().WithMessage(DalRes.ExtraServiceNameNotEmpty);

            // Without a saved product (null, or Id 0), the price must be exactly zero, while with
            // a product this rule allows any price.
            this.RuleFor(c => c.Price).Equal(decimal.Zero).When(c => c.Product == null || c.Product.Id == 0).WithMessage(DalRes.ExtraServicePriceWithNullProduct);
        }
    }
}
