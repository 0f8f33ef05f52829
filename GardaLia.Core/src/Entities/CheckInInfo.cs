/*
 * Pairs a check-in id with a card id.
 */
namespace GardaLia.Core.Entities
{
    public class CheckInInfo
    {
        public string CheckInId { get; set; }

        public long CardId { get; set; }
    }
}
