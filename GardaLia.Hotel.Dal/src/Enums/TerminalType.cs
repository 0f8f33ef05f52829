/*
 * Terminal kinds; Ivestar is 0, so it is the enum's default value.
 */
namespace GardaLia.Hotel.Dal.Enums {
    public enum TerminalType {
        Ivestar = 0,
        Empty = 1,
    }
}
