/*
 * Stores a two-night stay charge with a booking, then pays it with an invoice built one line per
 * charged day. Fresh sessions check the totals, the paid flag and the link between charge and
 * invoice. A second test checks InvoiceValidator on empty and faulty invoices, and it checks how
 * SaleDocumentHelper numbers invoices "n/year". Saving an invoice takes up the next number, and
 * cancelling it frees that number again.
 */
using System;
using System.Linq;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using Xunit;

namespace GardaLia.Tests.Dal
{
    [Collection("Dal")]
    public class PaymentTests
    {
        private readonly DalFixture _db;

        public PaymentTests(DalFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// The name comes from DalFixture.Unique, and the save gives the type its id before an
        /// invoice uses it.
        /// </summary>
        private PaymentType NewPaymentType(PaymentService service)
        {
            var paymentType = new PaymentType { Name = DalFixture.Unique("Transfer") };
            service.SaveOrUpdatePaymentType(paymentType);
            return paymentType;
        }

        /// <summary>
        /// An invoice line per charged day, as the pay screen builds it.
        /// </summary>
        private InvoiceHeader NewInvoice(Customer customer, PaymentType paymentType, PaymentItem item)
        {
            // GetInvoiceNumber gives the next free number in the form "n/year", as the second test
            // shows.
            var invoice = new InvoiceHeader { CreatedBy = _db.User, Customer = customer, PaymentType = paymentType, Number = SaleDocumentHelper.GetInvoiceNumber() };
            foreach (var detail in item.PaymentDetails)
            {
                // Each detail becomes one line: its Day is the sale date, its price is the gross
                // price, and unit and VAT come from the product.
                invoice.Details.Add(new InvoiceDetail { Content = 1, PriceVat = detail.Price, Quantity = detail.Quantity, SaleDate = detail.Day, Product = item.Product, Unit = item.Product.Unit, Vat = item.Product.Vat });
            }
            return invoice;
        }

        [Fact]
        public void StayChargeIsStoredWithTheBookingAndPaidByAnInvoice()
        {
            using (var service = new BookingService(_db.Session()))
            using (var payments = new PaymentService(_db.Session()))
            {
                var guest = _db.NewGuest(service, "Zając");
                // The stay runs from day 90 to day 92, which is two nights.
                var booking = _db.NewBooking(_db.NewRoom(service), guest, DateTime.Today.AddDays(90), DateTime.Today.AddDays(92));
                service.CreateBooking(booking);
                // CreateBooking is expected to have made exactly one check-in for the single room.
                var checkIn = booking.Rooms.Single().CheckIns.Single();
                var product = _db.NewProduct(payments, 108, 8);
                // 2 nights × 108 gross at 8% VAT; the totals asserted later follow from these
                // numbers.
                var charge = new PaymentItem { Product = product, Price = 108, Quantity = 2, VatPercent = 8 };
                // One detail per night, for days 90 and 91, matching Quantity 2.
                for (var day = 90; day < 92; day++)
                {
                    charge.PaymentDetails.Add(new PaymentItemDetail { PaymentItem = charge, Day = DateTime.Today.AddDays(day), Price = 108, Quantity = 1 });
                }
                // The checked-in guest is both the payer and the check-in, and the booking's guest
                // is the owner.
                var stay = new BookingCheckInStayItem { BookingCheckInGuest = checkIn, BookingHeader = booking, BookingOwner = guest, BookingPayer = checkIn, RoomStandard = _db.Standard };
                stay.PaymentItems.Add(charge);
                checkIn.StayInfo.Add(stay);
                // The charge is stored with the booking before any invoice exists.
                service.UpdateBooking(booking);

                var invoice = NewInvoice(guest, NewPaymentType(payments), charge);
                Assert.True(new InvoiceValidator().Validate(invoice).IsValid);
                // The invoice is saved first, so the charge below refers to a stored invoice when
                // the booking is updated again.
                payments.SaveOrUpdateInvoice(invoice);
                charge.Invoice = invoice;
                service.UpdateBooking(booking);
            }
            // New sessions, so the asserts read what was stored rather than the objects built
            // above.
            using (var service = new BookingService(_db.Session()))
            using (var payments = new PaymentService(_db.Session()))
            {
                // The newest invoice by id is the one just saved; tests in the "Dal" collection
                // run one at a time.
                var invoice = payments.GetInvoices().OrderBy(c => c.Id).Last();
                // Gross 2 × 108 = 216; net 216 / 1.08 = 200.
                Assert.Equal(216, invoice.TotalAmountWithVat);
                Assert.Equal(200, invoice.TotalAmount);
                var charge = service.GetBookingCheckIns().Where(c => c.StayInfo.Any()).OrderBy(c => c.Id).Last().StayInfo.Single().PaymentItems.Single();
                // IsPayed is expected to be true once the charge has an invoice.
                Assert.True(charge.IsPayed);
                Assert.Equal(invoice.Id, charge.Invoice.Id);
                Assert.Equal(2, charge.PaymentDetails.Count);
            }
        }

        [Fact]
        public void InvoiceValidatorRefusesIncompleteInvoicesAndNumbersFollowOnInTheYear()
        {
            using (var service = new BookingService(_db.Session()))
            using (var payments = new PaymentService(_db.Session()))
            {
                var validator = new InvoiceValidator();
                // An empty header gives exactly three errors.
                Assert.Equal(3, validator.Validate(new InvoiceHeader()).Errors.Count);

                var product = _db.NewProduct(payments, 50, 23);
                var item = new PaymentItem { Product = product };
                item.PaymentDetails.Add(new PaymentItemDetail { Day = DateTime.Today, Price = 50, Quantity = 0 });
                var invoice = NewInvoice(_db.NewGuest(service, "Kruk"), NewPaymentType(payments), item);
                // A zero quantity is the only fault, so there is exactly one error.
                Assert.Single(validator.Validate(invoice).Errors);
                invoice.Details.Single().Quantity = 1;
                // With the quantity fixed, a negative gross price is again a single error.
                invoice.Details.Single().PriceVat = -1;
                Assert.Single(validator.Validate(invoice).Errors);
                invoice.Details.Single().PriceVat = 50;
                // A MinValue sale date passes validation; the assert after the save shows it
                // becomes today.
                invoice.Details.Single().SaleDate = DateTime.MinValue;

                var number = invoice.Number;
                Assert.EndsWith("/" + DateTime.Now.Year, number);
                payments.SaveOrUpdateInvoice(invoice);
                Assert.Equal(DateTime.Today, invoice.Details.Single().SaleDate.Date);
                // Saving takes up the number, so the next one is one higher in the same year; for
                // example "5/Y" is followed by "6/Y".
                var next = int.Parse(number.Split('/')[0]) + 1;
                Assert.Equal(next + "/" + DateTime.Now.Year, SaleDocumentHelper.GetInvoiceNumber());

                // Cancelled invoices and other years give up their numbers.
                invoice.IsDeleted = true;
                // Saving with IsDeleted set hides the invoice from GetInvoices and hands its
                // number out again, so "5/Y" comes back.
                payments.SaveOrUpdateInvoice(invoice);
                Assert.DoesNotContain(payments.GetInvoices(), c => c.Id == invoice.Id);
                Assert.Equal(number, SaleDocumentHelper.GetInvoiceNumber());
            }
        }
    }
}
