/*
 * Validates customer groups only through the inherited default property rules, adding none of its
 * own and handing the unique-name service to the base validator.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Validators
{
    public class CustomerGroupValidator : DefaultPropertyValidator<CustomerGroup>
    {
        public CustomerGroupValidator(IUniqueNameService service) : base(service)
        {
        }
    }
}
