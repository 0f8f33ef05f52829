/*
 * Declares three kiosk print jobs; the check-in and transaction printouts take a culture name that
 * defaults to pl-PL.
 */
using GardaLia.Core.Entities;

namespace GardaLia.Core
{
    public interface IKioskPrinter
    {
        void PrintCheckedInConfirm(BookingInfo bookingInfo, string cultureName = "pl-PL");
        void PrintSaleDocument(PaymentInfo paymentInfo);
        void PrintPaymentTransaction(McxCadResponseTransaction transactionResponse, string cultureName = "pl-PL");
    }
}
