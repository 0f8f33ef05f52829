/*
 * Keeps an observable list of payment items for a booking's check-ins in step with guest,
 * stay-date and custom-sale changes. The constructor creates four command counters (stay, extra
 * service, meal, custom), and guest or date changes go to each of them before payments are read
 * back from the check-ins. Custom sale items arrive as AddCustomCheckInItemMessage through the
 * default messenger; that registration lasts until Dispose is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Extensions;
using GardaLia.Hotel.ViewModel.CommandCounters;
using GardaLia.Hotel.ViewModel.Messages;
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Helpers
{
    public class BookingPaymentHelper : IDisposable
    {
        public BookingPaymentHelper()
        {
            Messenger.Default.Register<AddCustomCheckInItemMessage>(this, InsertCustomCheckInItem);

            _commandCounters.Add(new StayCommandCounter());
            _commandCounters.Add(new ExtraServiceCommandCounter());
            _commandCounters.Add(new MealCommandCounter());
            _commandCounters.Add(new CustomCommandCounter());
        }

        public ObservableCollection<PaymentItem> Payments
        {
            // The field is created with the helper, so other methods may use it directly before
            // this getter has been read.
            get { return _paymentItems; }
        }

        /// <summary>
        /// Passes the new guest to every counter and then sends the "RefreshPayments" notification;
        /// the payment list itself is not touched here.
        /// </summary>
        public void ChangeGuest(BookingCheckIn checkIn)
        {
            foreach (var counter in _commandCounters)
            {
                counter.ChangeGuest(checkIn);
            }

            Messenger.Default.Send(new MessageBase(), "RefreshPayments");
        }

        public void AddGuest(BookingCheckIn checkIn)
        {
            if (checkIn == null)
                return;

            foreach (var counter in _commandCounters)
            {
                // Each counter builds its own kind of check-in item for this guest before the
                // payments are read from the check-in.
                counter.GenerateCheckInItem(checkIn.BookingRoomDetail.BookingHeader, checkIn);
            }

            var payments = checkIn.GetCheckInPayments();
            foreach (var paymentItem in payments)
            {
                var pi = paymentItem;
                // Only items with a nonzero Id already in the list are skipped, so unsaved items
                // (Id 0) are always added: with Id 5 listed, an incoming Id 5 is dropped but an
                // incoming Id 0 is appended.
                if (!_paymentItems.Any(c => c.Id != 0 && c.Id == pi.Id))
                {
                    _paymentItems.Add(paymentItem);
                }
            }

            Messenger.Default.Send(new MessageBase(), "RefreshPayments");
        }

        public void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo)
        {
            // A guest already checked in keeps the actual check-in day with its time dropped. For
            // example, a check-in at 14:30 on the 10th with a dateFrom of the 12th makes the
            // counters get the 10th at 00:00.
            var stayDateFrom = checkIn.IsCheckedIn ? checkIn.CheckInDate.Date : dateFrom;

            foreach (var counter in _commandCounters)
            {
                counter.ChangeStayDates(checkIn, stayDateFrom, dateTo);
            }

            var bookingHeader = checkIn.BookingRoomDetail.BookingHeader;
            // Unlike LoadPayments, this also takes unsaved check-ins and sets no OwnerName.
            // Payments from every room of the booking replace the whole list, not just those of
            // this guest.
            var payments = bookingHeader.Rooms
                .SelectMany(c => c.CheckIns)
                .Where(c => c.IsCheckedOut == false)
                .SelectMany(c => c.GetCheckInPayments());

            _paymentItems.Clear();
            _paymentItems.AddRange(payments);
        }

        public IList<PaymentItem> GetUnpayedItems()
        {
            // An item counts as unpaid only when both IsPayed and IsPayedOff are false.
            return _paymentItems.Where(c => c.IsPayed == false && c.IsPayedOff == false)
                .ToList();
        }

        public void LoadPayments(BookingHeader bookingHeader)
        {
            // A new booking leaves the list unchanged.
            if (bookingHeader.IsNew)
                return;

            // Check-ins that are checked out or unsaved (Id 0) are skipped. Items are appended
            // without clearing or a duplicate check, so a second call adds them again.
            var checkIns = bookingHeader.Rooms.SelectMany(c => c.CheckIns)
                .Where(c => !c.IsCheckedOut && c.Id != 0);

            foreach (var checkIn in checkIns)
            {
                var guestDescription = BookingHelper.GetGuestDescription(checkIn);

                foreach (var pi in checkIn.GetCheckInPayments())
                {
                    pi.OwnerName = guestDescription;
                    _paymentItems.Add(pi);
                }
            }
        }

        public void RemoveCheckIn(BookingCheckIn checkIn)
        {
            // Copying the four collections into one list lets the loop remove items from the
            // originals without changing the collection it is enumerating.
            var itemsToRemove = new List<BookingCheckInItem>();
            itemsToRemove.AddRange(checkIn.StayInfo);
            itemsToRemove.AddRange(checkIn.ExtraServices);
            itemsToRemove.AddRange(checkIn.Meals);
            itemsToRemove.AddRange(checkIn.CustomSaleItems);

            foreach (var ci in itemsToRemove)
            {
                // An item with any invoiced payment stays on the check-in with its payments
                // untouched.
                var hasInvoice = ci.PaymentItems.Any(c => c.Invoice != null);
                if (hasInvoice)
                    continue;

                if (ci is BookingCheckInStayItem)
                {
                    checkIn.StayInfo.Remove((BookingCheckInStayItem)ci);
                }
                if (ci is BookingCheckInExtraServiceItem)
                {
                    checkIn.ExtraServices.Remove((BookingCheckInExtraServiceItem)ci);
                }
                if (ci is BookingCheckInMealItem)
                {
                    checkIn.Meals.Remove((BookingCheckInMealItem)ci);
                }
                if (ci is BookingCheckInCustomItem)
                {
                    checkIn.CustomSaleItems.Remove((BookingCheckInCustomItem)ci);
                }

                // Only the item's first payment is taken out of the helper's list, while all of
                // the item's payments are then cleared from it.
                var paymentItem = ci.PaymentItems.Count == 0 ? null : ci.PaymentItems.First();
                if (paymentItem != null)
                {
                    _paymentItems.Remove(paymentItem);
                }
                ci.PaymentItems.Clear();
            }
        }

        /// <summary>
        /// Creates one payment, one payment detail and one custom item for every payer and product
        /// pair. For example, 2 payers and 3 products give 6 items. Payers with no check-in are
        /// skipped.
        /// </summary>
        private void InsertCustomCheckInItem(AddCustomCheckInItemMessage paymentMessage)
        {
            var bh = paymentMessage.BookingHeader;
            bool isNewBooking = bh.IsNew;
            var products = paymentMessage.SaleProducts;
            foreach (var bookingHeaderPayerInfo in paymentMessage.PayerInfos)
            {
                foreach (var productInfo in paymentMessage.ProductInfos)
                {
                    // Taken once per product, so the payment's CreateDate, the detail's Day and
                    // the item's DateFrom and DateTo all hold the same instant.
                    var time = DateTime.Now;
                    // Single throws unless exactly one sale product has the requested id.
                    var p = products.Single(c => c.Id == productInfo.ProductId);
                    var price = p.PriceVat;
                    var quant = productInfo.Quantity;

                    var checkIn = bookingHeaderPayerInfo.CheckIn;
                    if (checkIn != null)
                    {
                        var ownerName = BookingHelper.GetGuestDescription(checkIn);
                        var payment = new PaymentItem
                        {
                            CreateDate = time,
                            Quantity = quant,
                            Product = p,
                            OwnerName = ownerName
                        };
                        var paymentDetail = new PaymentItemDetail
                        {
                            PaymentItem = payment,
                            Day = time,
                            Price = price,
                            Quantity = quant
                        };
                        payment.PaymentDetails.Add(paymentDetail);

                        var ci = new BookingCheckInCustomItem
                        {
                            Name = p.Name,
                            BookingCheckInGuest = checkIn,
                            BookingHeader = bh,
                            BookingPayer = checkIn,
                            BookingOwner = bh.Owner,
                            DateFrom = time,
                            DateTo = time
                        };
                        ci.PaymentItems.Add(payment);
                        checkIn.CustomSaleItems.Add(ci);

                        // For a saved booking the booking is updated once per created item and the
                        // payment is shown in the list. For a new booking the item is only
                        // attached to the check-in.
                        if (!isNewBooking)
                        {
                            paymentMessage.BookingService.UpdateBooking(bh);
                            _paymentItems.Add(payment);
                        }
                    }
                }
            }
        }

        private IList<ICommandCounter> _commandCounters = new List<ICommandCounter>();
        private ObservableCollection<PaymentItem> _paymentItems = new ObservableCollection<PaymentItem>();

        /// <summary>
        /// Only the message registration is undone; the lists are left as they are.
        /// </summary>
        public void Dispose()
        {
            Messenger.Default.Unregister<AddCustomCheckInItemMessage>(this);
        }
    }
}
