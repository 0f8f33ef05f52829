/*
 * Reports whether the dispenser's card bin is full, not full, or unknown.
 */
namespace GardaLia.Devices.Enums
{
    public enum DispenserCardBin
    {
        NotFull,
        Full,
        Unknow
    }
}
