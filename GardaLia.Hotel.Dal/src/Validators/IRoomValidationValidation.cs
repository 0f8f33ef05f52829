/*
 * Adds a room-number uniqueness check, keyed by room id, to both unique-service interfaces.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Validators {
    public interface IRoomValidationValidation : IUniqueShortcutService,IUniqueNameService {
        bool IsRoomNumberUnique(int roomId, int roomNumber);
    }
}
