/*
 * Defines the abstract cash register a kiosk works with: clock and VAT-rate access, receipt header
 * setup, daily and periodic reports, status queries, cancel, and printing of check-in
 * confirmations and card-payment transactions. Sale documents all go through one public entry
 * point. It rejects a null payment info and then picks the invoice or the receipt path, which each
 * subclass supplies as a protected override.
 */
using System;
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Devices.Entities;

namespace GardaLia.Devices
{
    public abstract class CashRegister : Device, IKioskPrinter
    {
        #region Fields
        #endregion

        #region Methods
        public abstract DateTime GetDateTime();
        public abstract void UpdateDateTime(DateTime dateTime);
        public abstract IEnumerable<CashRegisterVatRate> GetVatRates();
        public abstract void UpdateVatRates(IEnumerable<CashRegisterVatRate> vatRates);
        public abstract void CreateHeader(IList<string> headerLines);
        public abstract void DailyReport();
        public abstract void PeriodicReport(DateTime dateFrom, DateTime dateTo);
        public abstract void GetGeneralStatus();
        public abstract void GetStatus();
        public abstract void Cancel();

        /// <summary>
        /// Default arguments are bound from the static type at the call site, so a call through a
        /// CashRegister reference gets "pl-PL" whatever default an override declares.
        /// </summary>
        public abstract void PrintCheckedInConfirm(BookingInfo bookingInfo, string cultureName = "pl-PL");
        public abstract void PrintPaymentTransaction(McxCadResponseTransaction transactionResponse, string cultureName = "pl-PL");
        
        /// <summary>
        /// Metoda realizuje wydrukowanie paragonu fiskalnego.
        /// </summary>
        /// <param name="paymentInfo">Obiekt zawierający informacje niezbędne do wydrukowania poprawnego parageonu fiskalnego.</param>
        protected abstract void PrintReceipt(PaymentInfo paymentInfo);

        /// <summary>
        /// Metoda realizuje wydrukowanie faktury.
        /// </summary>
        /// <param name="paymentInfo">Obiekt zawierający informację potrzebne do wygenerowania prawidłowej faktury.</param>
        protected abstract void PrintInvoice(PaymentInfo paymentInfo);

        /// <summary>
        /// PrintReceipt and PrintInvoice are protected, so outside callers reach them only through
        /// here, and the choice rests solely on IsInvoice.
        /// </summary>
        public void PrintSaleDocument(PaymentInfo paymentInfo)
        {
            if (paymentInfo == null)
            {
                // The one-string ArgumentNullException constructor treats this text as the
                // parameter name, so it ends up in ParamName.
                throw new ArgumentNullException("PaymentInfo cannot be null");
            }

            if (paymentInfo.IsInvoice)
            {
                PrintInvoice(paymentInfo);
            }
            else
            {
                PrintReceipt(paymentInfo);
            }
        }
        #endregion
    }
}
