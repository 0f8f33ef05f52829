using FluentValidation;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Validators
{
    public class CardInfoValidator : AbstractValidator<CardInfo>
    {
        public CardInfoValidator()
        {
            // DateFrom must be strictly earlier than DateTo, so equal dates fail, but only for the
            // cards that carry both dates: floor, guest and emergency cards.
            RuleFor(c => c.DateFrom)
                .LessThan(c => c.DateTo)
                .When(c => c.CardType == CardType.FloorCard || c.CardType == CardType.GuestCard || c.CardType == CardType.EmergencyCard)
                .WithMessage(ViewModelRes.CardInfoDateValidation);

            // Applies to floor cards only, and the floors must differ: LockerFloor 3 with FloorTo 3
            // fails.
            RuleFor(c => c.LockerFloor)
                .LessThan(c => c.FloorTo)
                .When(c => c.CardType == CardType.FloorCard)
                .WithMessage(ViewModelRes.CardInfoFloorValidation);
        }
    }
}
