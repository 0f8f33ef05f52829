/*
 * Refuses to delete a nationality while any guest still refers to it, counting those guests with
 * an NHibernate query through the injected session.
 */
namespace GardaLia.Hotel.Dal.Validators.DeleteValidators
{
    using FluentValidation.Results;

    using NHibernate;
    using NHibernate.Criterion;

    using GardaLia.Core.Validators;
    using GardaLia.Hotel.Dal.Dto;
    using GardaLia.Hotel.Dal.Properties;

    public class DeleteNationalityValidator : DeleteDefaultValidator<Nationality, int>
    {
        public DeleteNationalityValidator(ISession session)
        {
            this.Custom(c =>
                {
                    // RowCount runs a count query instead of loading the guests, and any count
                    // other than zero fails the check.
                    int test = session.QueryOver<Guest>().Where(n => n.Nationality.Id == c.Id).RowCount();

                    if (test != 0)
                    {
                        return new ValidationFailure("Id", string.Format(DalRes.DeleteNationalityHasGuest, c.Name));
                    }

                    return null;
                });
        }
    }
}
