/*
 * Grades the dispenser's card stacker supply: none, few, enough, or unknown.
 */
namespace GardaLia.Devices.Enums
{
    public enum DispenserCardStacker
    {
        NoCards,
        FewCards,
        EnoughCards,
        Unknow
    }
}
