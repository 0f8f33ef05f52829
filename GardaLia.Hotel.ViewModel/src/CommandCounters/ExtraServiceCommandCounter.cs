/*
 * Counter for the extra services in a check-in's booking template. Each of the three hooks walks
 * the template's services, asks the factory for a counter matching each service's CountingType and
 * forwards the call to that counter. Services with no matching counter or no Product are skipped
 * without notice. checkIn.Template must be set, because all three methods read it without a check.
 */
using System;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.ViewModel.ExtraServiceCounters;
using GardaLia.Hotel.ViewModel.Helpers;

namespace GardaLia.Hotel.ViewModel.CommandCounters
{
    public class ExtraServiceCommandCounter : BaseCommandCounter
    {
        /// <summary>
        /// One factory per command counter, reused for every lookup.
        /// </summary>
        private ExtraServiceCounterFactory _extraServiceCounter = new ExtraServiceCounterFactory();

        public override void GenerateCheckInItem(BookingHeader bookingHeader, BookingCheckIn checkIn)
        {
            var template = checkIn.Template;
            var templateServices = template.TemplateServices;
            foreach (var templateExtraService in templateServices)
            {
                var extraService = templateExtraService.ExtraService;
                var counter = _extraServiceCounter.GetExtraServiceCounter(extraService.CountingType);
                // Skipped when the factory returns no counter for this counting type or the
                // service has no Product.
                if (counter != null && extraService.Product != null)
                    counter.GenerateExtraServiceItems(checkIn, extraService);
            }
        }

        public override void ChangeGuest(BookingCheckIn checkIn)
        {
            var template = checkIn.Template;
            var templateServices = template.TemplateServices;
            foreach (var templateExtraService in templateServices)
            {
                var extraService = templateExtraService.ExtraService;
                var counter = _extraServiceCounter.GetExtraServiceCounter(extraService.CountingType);
                if (counter != null && extraService.Product != null)
                    counter.ChangeGuest(checkIn, extraService);
            }
        }

        public override void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo)
        {
            var template = checkIn.Template;
            var templateServices = template.TemplateServices;
            foreach (var templateExtraService in templateServices)
            {
                var extraService = templateExtraService.ExtraService;
                var counter = _extraServiceCounter.GetExtraServiceCounter(extraService.CountingType);
                if (counter != null && extraService.Product != null)
                    counter.ChangeStayDates(checkIn, dateFrom, dateTo, extraService);
            }
        }
    }
}
