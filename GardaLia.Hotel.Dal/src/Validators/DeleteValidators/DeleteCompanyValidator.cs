/*
 * Blocks deleting a company that still has guests linked to it, by adding one custom check to the
 * base delete rules and reporting the failure against the Id property.
 */
namespace GardaLia.Hotel.Dal.Validators.DeleteValidators
{
    using System.Linq;

    using FluentValidation.Results;

    using GardaLia.Core.Validators;
    using GardaLia.Hotel.Dal.Dto;
    using GardaLia.Hotel.Dal.Properties;
    using GardaLia.Hotel.Dal.Services;

    public class DeleteCompanyValidator : DeleteValidator<Company, int>
    {
        public DeleteCompanyValidator(BookingService bookingService)
        {
            this.Custom(c =>
            {
                var guests = bookingService.GetGuestsByCompany(c.Id);
                // Even one guest is enough to refuse, and the message names the company by its
                // full name.
                if (guests.Count() != 0)
                {
                    return new ValidationFailure("Id", string.Format(DalRes.CompanyDeleteHasGuests, c.FullName));
                }

                return null;
            });
        }
    }
}
