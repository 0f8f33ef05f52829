/*
 * Lists four price-counting modes; values start at 1, so 0 matches none.
 */
namespace GardaLia.Hotel.Dal.Enums {
    public enum PriceCountingType {
        PerDay = 1,
        PerStay = 2,
        PerDayPerson = 3,
        PerStayPerson = 4
    }
}
