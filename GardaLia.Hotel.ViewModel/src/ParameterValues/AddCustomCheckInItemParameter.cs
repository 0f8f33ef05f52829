/*
 * Parameter object for adding a custom check-in item. It holds the payers, booking header and
 * booking service. The payers are copied into a new list at construction, and a null sequence
 * makes AddRange throw. The header and service are kept by reference.
 */
using System.Collections.Generic;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Entities;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.ViewModel.ParameterValues
{
    public class AddCustomCheckInItemParameter
    {
        public AddCustomCheckInItemParameter(IEnumerable<PayerInfoModel> payers, 
            BookingHeader bookingHeader, BookingService bookingService)
        {
            var productCol2 = new List<PayerInfoModel>();
            productCol2.AddRange(payers);
            PayerInfos = productCol2;

            BookingHeader = bookingHeader;
            BookingService = bookingService;
        }

        public IEnumerable<PayerInfoModel> PayerInfos { get; private set; }
        public BookingHeader BookingHeader { get; private set; }
        public BookingService BookingService { get; private set; }
    }
}
