/*
 * Checks a guest before saving: last name, nationality and group are required, email and identity
 * card number are checked only when given, and three dates share one lower bound.
 */
namespace GardaLia.Hotel.Dal.Validators
{
    using System;

    using FluentValidation;

    using GardaLia.Hotel.Dal.Dto;
    using GardaLia.Hotel.Dal.Properties;

    public class GuestValidator : AbstractValidator<Guest>
    {
        public GuestValidator()
        {
            this.RuleFor(c => c.LastName).NotEmpty().WithMessage(DalRes.GuestLastNameEmpty);
            // A nationality or group with Id 0 counts as not chosen.
            this.RuleFor(c => c.Nationality.Id).NotEqual(0).WithMessage(DalRes.GuestNationalityEmpty);
            this.RuleFor(c => c.Group.Id).NotEqual(0).WithMessage(DalRes.GuestGroupEmpty);
            this.When(c => !string.IsNullOrEmpty(c.Email), () => this.RuleFor(c => c.Email).EmailAddress().WithMessage(DalRes.InvalidEmailAddress));
            // A non-empty identity card number must be exactly 11 characters long.
            this.When(c => !string.IsNullOrEmpty(c.IdentityCardNumber), () => this.RuleFor(c => c.IdentityCardNumber).Length(11).WithMessage(DalRes.InvalidPeselFormat));

            // One lower bound drives all three date rules, and its short-date text, formatted in
            // the current culture, goes into each message.
            var startDate = new DateTime(1880, 01, 01);
            string message = string.Format(DalRes.InvalidBirthDayMinDateTime, startDate.ToShortDateString());
            this.RuleFor(c => c.BirthDay).GreaterThanOrEqualTo(startDate).WithMessage(message);
            
            message = string.Format(DalRes.InvalidEditedDayMinDateTime, startDate.ToShortDateString());
            this.RuleFor(c => c.IdentityGuest.EditedDate).GreaterThanOrEqualTo(startDate).WithMessage(message);
            
            message = string.Format(DalRes.InvalidExpireDayMinDateTime, startDate.ToShortDateString());
            this.RuleFor(c => c.IdentityGuest.ExpireDate).GreaterThanOrEqualTo(startDate).WithMessage(message);
        }
    }
}
