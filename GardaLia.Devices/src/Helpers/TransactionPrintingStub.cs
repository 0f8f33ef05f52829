/*
 * Builds sample data for printing: a card transaction response, a payment with one product, and
 * seller and payer records. Each getter builds a new object on every access, so changing one
 * result never affects another, and timestamps come from DateTime.Now at the moment of the call.
 * TransactionResponse and PaymentInfo build their parties by calling Seller and Payer.
 */
using System;
using GardaLia.Core.Entities;

namespace GardaLia.Devices.Helpers
{
    public class TransactionPrintingStub
    {
        public static McxCadResponseTransaction TransactionResponse
        {
            get
            {
                // "ResponseTransactionDetail = { ... }" without new fills the object the property
                // already holds, so McxCadResponseTransaction must have created it, or this throws
                // NullReferenceException.
                var response = new McxCadResponseTransaction
                               {
                                   SellerInfo = Seller,    // firma dokonujaca sprzedazy na terminalu kde zablokowana karta, danych po ktorych nie znamy adresu gosca nie mozemy wydrukowac
                                   Ticket = 116,
                                   DocumentNumber = "12/2012",
                                   ResponseTransactionDetail =
                                   {
                                       EncryptedPan = "DFF2A7A4B81A95EFA0F0A",
                                       Aid = "A0000001570030",
                                       AuthorizationCodeSource = "1",
                                       AuthCode = "080993",
                                       Date = DateTime.Now,
                                       Mid = "SX000000000002",
                                       TerminalId = 307300002,
                                       CardsetName = "VISA",
                                       ReaderUsedToCardRead = "C",
                                       ReferenceNumber = 11075,
                                       Amount = 1250.50m,
                                   }
                               };

                // The caller gets a new object whose Date is the time this getter ran.
                return response;
            }
        }

        public static PaymentInfo PaymentInfo
        {
            get
            {
                DateTime sellDate = DateTime.Now;

                PaymentInfo paymentInfo = new PaymentInfo();
                paymentInfo.CreateDate = sellDate;
                // The format gives day/month/year without zero padding, but the assignment further
                // down replaces it, so the returned DocumentNumber is "1/2013".
                paymentInfo.DocumentNumber = string.Format("{0}/{1}/{2}", sellDate.Day, sellDate.Month, sellDate.Year);
                // With IsInvoice false, PrintSaleDocument sends this payment to PrintReceipt.
                paymentInfo.IsInvoice = false;
                paymentInfo.Payer = Payer;
                paymentInfo.Seller = Seller;
                paymentInfo.SellDate = sellDate;
                paymentInfo.CashIncome = 600.0m;
                paymentInfo.DocumentNumber = "1/2013";
                // Add is called directly on Products, so PaymentInfo must create that list itself.
                // The one item is quantity 1 at PriceVat 280.0 with VatPercent 8.0, marked as not
                // paid.
                paymentInfo.Products.Add(new ProductInfo{ CheckInId = "1", IsPayed = false, PaymentInfoId = "1", PriceVat = 280.0m, UnitName = "doba", ProductName = "Nocleg", Quantity = 1, VatPercent = 8.0m});

                return paymentInfo;
            }
        }
        public static PayerInfo Seller
        {
            get
            {
                // "Address = { ... }" sets fields on the Address instance PayerInfo already holds
                // instead of creating a new one, so that instance must exist.
                var seller = new PayerInfo
                             {
                                 Address =
                                 {
                                     Country = "Polska",
                                     Street = "Przykładowa 1",
                                     ZipCode = "00-001",
                                     City = "Przykładowo"
                                 },
                                 EuVat = "000-000-00-00",
                                 Name = "Firma Przykładowa Jan Kowalski",
                             };

                return seller;
            }
        }

        public static PayerInfo Payer
        {
            get
            {
                // Built the same way as Seller, and used only as PaymentInfo.Payer.
                var customer = new PayerInfo
                {
                    Address =
                    {
                        Country = "Polska",
                        Street = "Testowa 2",
                        ZipCode = "00-002",
                        City = "Testowo"
                    },
                    EuVat = "111-111-11-11",
                    Name = "Klient Testowy Anna Nowak",
                };

                return customer;
            }
        }
    }
}
