/*
 * Validates a room: it needs a name and a standard with a positive Id, and a non-zero lock number
 * must not clash with another room's. The lock number is checked through
 * IRoomValidationValidation, which is also handed to the base for its shortcut checks.
 */
using FluentValidation;
using FluentValidation.Results;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.Dal.Validators
{
    public class RoomValidator : UniqueShortcutValidator<Room>
    {
        public RoomValidator(IRoomValidationValidation service)
            : base(service)
        {
            RuleFor(c => c.Name).NotEmpty()
                .WithMessage(DalRes.RoomNameEmpty);

            RuleFor(c => c.Standard).NotNull()
                .WithMessage(DalRes.RoomWithoutStandard);

            // The When guard keeps this rule from dereferencing a null Standard. A null standard
            // is reported by the NotNull rule above, and a standard with Id 0 gets the same
            // message here.
            RuleFor(c => c.Standard.Id).GreaterThan(0)
                .When(c => c.Standard != null)
                .WithMessage(DalRes.RoomWithoutStandard);

            this.Custom(c =>
                       {
                           // A lock number of 0 counts as unset and skips the uniqueness lookup
                           // entirely.
                           if (c.LockNumber == 0)
                               return null;

                           // The room's own Id is passed along with the number. A duplicate yields
                           // a failure on the LockNumber property, and returning null means no
                           // failure.
                           var isUnique = Service.IsRoomNumberUnique(c.Id, c.LockNumber);
                           var failure = (!isUnique
                                              ? new ValidationFailure("LockNumber", DalRes.RoomNumberDuplicate)
                                              : null);
                           if (failure != null)
                               return failure;

                           return null;
                       });
        }


        #region Helpers

        /// <summary>
        /// Narrows the base Service to IRoomValidationValidation so that IsRoomNumberUnique can be
        /// called, hiding the base property of the same name.
        /// </summary>
        protected IRoomValidationValidation Service
        {
            get
            {
                return base.Service as IRoomValidationValidation;
            }
        }


        #endregion
    }
}
