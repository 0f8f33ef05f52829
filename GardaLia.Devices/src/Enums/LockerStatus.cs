/*
 * Locker result codes: 0 means the card was accepted and 1 means an invalid card.
 */
namespace GardaLia.Devices.Enums
{
    public enum LockerStatus
    {
        IsOk = 0,
        InvalidCard = 1,
    }
}
