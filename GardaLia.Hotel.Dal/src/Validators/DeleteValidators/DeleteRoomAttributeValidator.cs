/*
 * Refuses to delete a room attribute that is still assigned to rooms, by checking its Rooms
 * collection directly instead of querying the database.
 */
namespace GardaLia.Hotel.Dal.Validators.DeleteValidators
{
    using System.Collections.Generic;

    using FluentValidation;

    using GardaLia.Core.Validators;
    using GardaLia.Hotel.Dal.Dto;
    using GardaLia.Hotel.Dal.Properties;

    public class DeleteRoomAttributeValidator : DeleteValidator<RoomAttribute, int>
    {
        public DeleteRoomAttributeValidator()
        {
            this.RuleFor(c => c.Rooms).Must(HasAttributeInRooms).WithMessage(DalRes.DeleteRoomAttributeAssingedRoom);
        }

        /// <summary>
        /// Returns true, so the rule passes, only when the collection is null or empty.
        /// </summary>
        private static bool HasAttributeInRooms(IList<Room> rooms)
        {
            return rooms == null || rooms.Count == 0;
        }
    }
}
