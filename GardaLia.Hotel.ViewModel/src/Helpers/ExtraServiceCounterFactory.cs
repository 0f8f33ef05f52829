/*
 * Maps a price counting type to one of four extra-service counters. Each counter is created once
 * per factory instance, so every call with the same type returns the same shared object.
 */
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.ViewModel.ExtraServiceCounters;

namespace GardaLia.Hotel.ViewModel.Helpers
{
    public class ExtraServiceCounterFactory
    {
        public ExtraServiceBaseCounter GetExtraServiceCounter(PriceCountingType countingType)
        {
            if (countingType == PriceCountingType.PerDayPerson)
            {
                return _guestPerDayCounter;
            }
            
            if (countingType == PriceCountingType.PerStayPerson)
            {
                return _guestPerStayCounter;
            }

            if (countingType == PriceCountingType.PerStay)
            {
                return _perStayCounter;
            }

            if (countingType == PriceCountingType.PerDay)
            {
                return _perDayCounter;
            }

            // Any other counting type gives null, so callers must check the result before
            // counting.
            return null;
        }

        private readonly ExtraServiceGuestPerDayCounter _guestPerDayCounter = new ExtraServiceGuestPerDayCounter();
        private readonly ExtraServiceGuestPerStayCounter _guestPerStayCounter = new ExtraServiceGuestPerStayCounter();
        private readonly ExtraServicePerStayCounter _perStayCounter = new ExtraServicePerStayCounter();
        private readonly ExtraServicePerDayCounter _perDayCounter = new ExtraServicePerDayCounter();
    }
}
