/*
 * Names the locker kinds, with None as the first and default value.
 */
namespace GardaLia.Devices.Enums
{
    public enum LockerType
    {
        None,
        TayamaCr01,
        LobMifare,
    }
}
