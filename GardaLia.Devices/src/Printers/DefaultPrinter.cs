using System;
using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Devices.Printers
{
    /// <summary>
    /// Kiosk printer that renders all documents through System.Drawing print jobs; each document
    /// type has its own printing object, created once and reused for every print.
    /// </summary>
    public class DefaultPrinter : IKioskPrinter
    {
        private readonly TerminalCheckInPrinting _checkInPrinting = new TerminalCheckInPrinting();
        private readonly TerminalInvoicePrinting _invoicePrinting = new TerminalInvoicePrinting();
        /// <summary>
        /// One instance per document type, so the PageWidth computed on the first page stays cached
        /// for later prints of that type.
        /// </summary>
        private readonly TerminalTransactiontPrinting _transactionPrinting = new TerminalTransactiontPrinting();

        /// <summary>
        ///     drukowanie potwierdzenia zameldowania
        /// </summary>
        /// <param name="bookingInfo"></param>
        /// <param name="cultureName"></param>
        public void PrintCheckedInConfirm(BookingInfo bookingInfo, string cultureName = "pl-PL")
        {
            //wydruk potwierdzenia zameldowania - info dla gościa o numerze pokoju itp
            _checkInPrinting.PrintDocument(bookingInfo);
        }

        /// <summary>
        ///     drukowanie potwierdzenia transakcji
        /// </summary>
        /// <param name="transactionResponse"></param>
        /// <param name="cultureName"></param>
        public void PrintPaymentTransaction(McxCadResponseTransaction transactionResponse, string cultureName = "pl-PL")
        {
            //rozpocznij druk potwierdzenia transakcji
            _transactionPrinting.PrintDocument(transactionResponse);
        }

        /// <summary>
        ///     drukowanie dokumentu sprzedaży (paragonu lub faktury)
        /// </summary>
        /// <param name="paymentInfo"></param>
        public void PrintSaleDocument(PaymentInfo paymentInfo)
        {
            // Checked here so the failure comes before the invoice or receipt branch is chosen.
            if (paymentInfo == null)
            {
                throw new ArgumentNullException("PaymentInfo cannot be null");
            }

            // IsInvoice only selects which private method runs; both paths hand the same object to
            // the same invoice printing.
            if (paymentInfo.IsInvoice)
            {
                PrintInvoice(paymentInfo);
                return;
            }

            // Receipt path, taken whenever IsInvoice is false.
            PrintReceipt(paymentInfo);
        }

        private void PrintReceipt(PaymentInfo paymentInfo)
        {
            _invoicePrinting.PrintDocument(paymentInfo);
        }

        private void PrintInvoice(PaymentInfo paymentInfo)
        {
            _invoicePrinting.PrintDocument(paymentInfo);
        }
    }
}
