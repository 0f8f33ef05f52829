/*
 * Maps a price counting type to its display name from the DalRes resources.
 */
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Enums
{
    public static class EnumNameHelper
    {
        public static string GetPriceCountingTypeName(PriceCountingType priceCountingType)
        {
            switch (priceCountingType)
            {
                case PriceCountingType.PerDay:
                    return DalRes.PerDay;
                case PriceCountingType.PerDayPerson:
                    return DalRes.PerDayPerson;
                case PriceCountingType.PerStay:
                    return DalRes.PerStay;
                // Handles PerStayPerson and any other value, so an undefined enum value also gets
                // the per-stay-per-person name.
                default:
                    return DalRes.PerStayPerson;
            }
        }
    }
}
