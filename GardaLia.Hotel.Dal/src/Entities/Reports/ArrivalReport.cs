/*
 * Flat report row types. BaseIncomeReport holds one booking's room, standard, guest surname, head
 * counts, cost, stay dates and notes. ArrivalReport adds a night count.
 */
using System;

namespace GardaLia.Hotel.Dal.Entities.Reports
{
    public class BaseIncomeReport
    {
        public long Id { get; set; }
        public string RoomName { get; set; }
        public string Standard { get; set; }
        public string Surname { get; set; }
        public string Template { get; set; }
        public int AdultCount { get; set; }
        public int Children { get; set; }
        public decimal TotalCost { get; set; }
        public DateTime ArrivalDate { get; set; }
        public DateTime DepartureDate { get; set; }
        public string Notes { get; set; }
    }

    public class ArrivalReport : BaseIncomeReport
    {
        public int Nights { get; set; }
    }
}
