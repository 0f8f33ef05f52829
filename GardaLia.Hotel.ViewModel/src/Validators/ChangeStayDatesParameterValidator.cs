/*
 * Checks a stay-date change: DateFrom must be strictly before DateTo, so equal dates fail, and at
 * least one check-in must be selected.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.ViewModel.ParameterValues;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Validators
{
    public class ChangeStayDatesParameterValidator : AbstractValidator<ChangeStayDatesParameter>
    {
        public ChangeStayDatesParameterValidator()
        {
            RuleFor(c => c.DateFrom)
                .LessThan(c => c.DateTo).WithMessage(ViewModelRes.ChangeStayDateInvalidDateValidation);
            RuleFor(c => c.CheckIns)
                .Must(MustHaveSelectedGuest).WithMessage(ViewModelRes.ChangeStayDateInvalidSelectionValidation);
        }

        /// <summary>
        /// True when any check-in has IsSelected set, so an empty list fails.
        /// </summary>
        private bool MustHaveSelectedGuest(IList<BookingCheckIn> checkIns)
        {            
            return checkIns.Count(c=>c.IsSelected) != 0;
        }
    }
}
