/*
 * Rejects a room search whose owner is missing or has an Id of zero, and reports the
 * booking-without-customer message.
 */
using FluentValidation;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Entities;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class SearchRoomInfoValidator : AbstractValidator<SearchRoomInfo>
    {
        public SearchRoomInfoValidator()
        {
            RuleFor(room => room.Owner).Must(IsCustomerNotEmpty).WithMessage(DalRes.CannotSaveBookingWithoutCustomer);
        }

        /// <summary>
        /// Both a null customer and a customer with Id 0 return false.
        /// </summary>
        private bool IsCustomerNotEmpty(Customer customer)
        {
            return customer != null && customer.Id != 0;
        }
    }
}
