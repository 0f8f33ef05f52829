/*
 * Cash register that talks to no device: every operation returns at once. GetDateTime gives the
 * local clock and GetVatRates gives a new empty list. Since it inherits PrintSaleDocument, a null
 * payment info still throws, and the rest is routed to the empty PrintReceipt or PrintInvoice.
 */
using System;
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Devices.Entities;

namespace GardaLia.Devices.CashRegisters
{
    public class VirtualCashRegister : CashRegister
    {
        /// <summary>
        /// No port or socket is held, so there is nothing to release.
        /// </summary>
        public override void Dispose()
        {

        }

        public override DateTime GetDateTime()
        {
            // This is local machine time, not UTC.
            return DateTime.Now;
        }

        public override void GetStatus()
        {
            
        }

        public override void GetGeneralStatus()
        {
            
        }

        public override void UpdateDateTime(DateTime dateTime)
        {
            
        }

        public override IEnumerable<CashRegisterVatRate> GetVatRates()
        {
            // Returning an empty list instead of null lets callers enumerate the rates without a
            // null check.
            return new List<CashRegisterVatRate>();
        }

        public override void UpdateVatRates(IEnumerable<CashRegisterVatRate> vatRates)
        {
            
        }

        public override void Cancel()
        {
            
        }

        public override void PrintCheckedInConfirm(BookingInfo bookingInfo, string cultureName = "pl-PL")
        {
            
        }

        public override void PrintPaymentTransaction(McxCadResponseTransaction transactionResponse, string cultureName = "pl-PL")
        {
            // tu nic nie robimy, to jest fake
        }
        
        /// <summary>
        /// PrintSaleDocument lands here when IsInvoice is false and returns without printing.
        /// </summary>
        protected override void PrintReceipt(PaymentInfo paymentInfo)
        {
            
        }
        
        protected override void PrintInvoice(PaymentInfo paymentInfo)
        {
            
        }

        public override void CreateHeader(IList<string> header)
        {
            
        }

        public override void DailyReport()
        {
            
        }

        public override void PeriodicReport(DateTime dateFrom, DateTime dateTo)
        {
            
        }
    }
}
