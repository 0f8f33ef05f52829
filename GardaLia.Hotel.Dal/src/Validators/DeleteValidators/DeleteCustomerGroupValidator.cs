/*
 * Refuses to delete a customer group while any customers or guests are still assigned to it,
 * asking the payment service about each kind of member.
 */
namespace GardaLia.Hotel.Dal.Validators.DeleteValidators
{
    using FluentValidation.Results;

    using GardaLia.Core.Validators;
    using GardaLia.Hotel.Dal.Dto;
    using GardaLia.Hotel.Dal.Properties;
    using GardaLia.Hotel.Dal.Services;

    public class DeleteCustomerGroupValidator : DeleteDefaultValidator<CustomerGroup, int>
    {
        public DeleteCustomerGroupValidator(PaymentService paymentService)
        {
            this.Custom(c =>
            {
                int id = c.Id;
                // The guest lookup runs only when no customer is found, because || stops at the
                // first true result.
                bool empty = paymentService.HasCustomerInGroup(id) || paymentService.HasGuestInGroup(id);

                if (empty)
                {
                    return new ValidationFailure("Id", string.Format(DalRes.DeleteCustomerGroupNotEmpty, c.Name));
                }

                return null;
            });
        }
    }
}
