/*
 * Says where a card sits in the dispenser: none, in the gate, in issue position, or unknown.
 */
namespace GardaLia.Devices.Enums
{
    public enum DispenserCardPosition
    {
        NoCard,
        CardInGate,
        CardInIssuePostion,
        Unknow
    }
}
