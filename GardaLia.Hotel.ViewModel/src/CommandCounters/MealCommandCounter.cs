/*
 * Builds and reprices meal charges for a booking check-in, driven by the meal template attached to
 * the check-in's template. GenerateCheckInItem creates one meal item per priced template meal, and
 * ChangeGuest and ChangeStayDates recompute the payments of existing items. All three go through
 * GetMealItem and GetPaymentItem. GetPaymentItem produces one payment detail per charged day,
 * trimming the first day by meal order and by the CountMealsFromSecondDay setting. A check-in
 * whose template has no meal header is left untouched by every method.
 */
using System;
using System.Linq;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using System.Collections.Generic;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.ViewModel.Helpers;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;

namespace GardaLia.Hotel.ViewModel.CommandCounters {
    public class MealCommandCounter : BaseCommandCounter {

        #region GenerateCheckInItem()
        public override void GenerateCheckInItem(BookingHeader bookingHeader, BookingCheckIn checkIn) {
            TemplateMealHeader mealTemplate = checkIn.Template.TemplateMealHeader;
            if (mealTemplate == null) {
                return;
            }

            foreach (var meal in mealTemplate.Meals) {
                // SingleOrDefault throws if more than one price of this meal matches its own id,
                // so each meal is expected to carry at most one price.
                MealPrice mealPrice = meal.Meal.MealPrices.SingleOrDefault(c => c.Meal.Id == meal.Meal.Id);
                // Meals without a price or without a product get no item at all.
                if (mealPrice != null && mealPrice.Product != null) {
                    BookingCheckInMealItem mealItem = GetMealItem(checkIn, mealPrice);
                    if (mealItem != null) {
                        checkIn.Meals.Add(mealItem);
                    }
                }
            }
        }
        #endregion

        #region ChangeGuest()
        public override void ChangeGuest(BookingCheckIn checkIn) {
            string guestDescription = BookingHelper.GetGuestDescription(checkIn);
            TemplateMealHeader mealTemplate = checkIn.Template.TemplateMealHeader;
            if (mealTemplate == null) {
                return;
            }

            // The prices of all template meals are flattened so that each template meal can be
            // matched to its price by meal id below.
            IEnumerable<MealPrice> mealPrices = mealTemplate.Meals.SelectMany(c => c.Meal.MealPrices);

            foreach (TemplateMealDetail mealTemplateDetail in mealTemplate.Meals) {
                MealPrice mealPrice = mealPrices.SingleOrDefault(c => c.Meal.Id == mealTemplateDetail.Meal.Id);
                if (mealPrice != null) {
                    // The existing item is looked up only to reach its first payment; a meal with
                    // no item still gets a freshly built payment passed as the new one.
                    BookingCheckInMealItem mealItem = checkIn.Meals.SingleOrDefault(c => c.Meal.Id == mealTemplateDetail.Meal.Id);
                    PaymentItem paymentItem = mealItem != null ? mealItem.PaymentItems.FirstOrDefault() : null;

                    // получаем новую позицию питания
                    BookingCheckInMealItem newMealItem = GetMealItem(checkIn, mealPrice);

                    // обновляем платеж, если он есть
                    UpdatePaymentItems(guestDescription, paymentItem, newMealItem.PaymentItems.FirstOrDefault());
                }
            }

        }
        #endregion

        #region ChangeStayDates()
        public override void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo) {
            // если стандарт не разрешает питание - выход 
            if (checkIn.Template.TemplateMealHeader == null) {
                return;
            }

            string guestDescription = BookingHelper.GetGuestDescription(checkIn);

            foreach (BookingCheckInMealItem mealItem in checkIn.Meals) {
                // пока делаем ток для одного платежа - на деле платежей может и не быть быть - зависит как шаблонах прайса
                PaymentItem oldPaymentItem = mealItem.PaymentItems.FirstOrDefault();

                MealPrice mealPrice = mealItem.Meal.MealPrices.SingleOrDefault(c => c.Meal.Id == mealItem.Meal.Id);
                // Only an unpaid, not paid-off first payment is replaced; meals whose payment is
                // settled keep their original days and price.
                if (mealPrice != null && oldPaymentItem != null && !oldPaymentItem.IsPayed && !oldPaymentItem.IsPayedOff) {
                    // create new payment item
                    mealItem.PaymentItems.Remove(oldPaymentItem);
                    // Unlike GetMealItem, the replacement payment is added even if the new dates
                    // yield no payment details.
                    PaymentItem newPaymentItem = GetPaymentItem(checkIn, mealPrice, dateFrom.Date, dateTo.Date);
                    newPaymentItem.OwnerName = guestDescription;
                    mealItem.PaymentItems.Add(newPaymentItem);

                }
            }
        }
        #endregion

        #region GetMealItem()
        private BookingCheckInMealItem GetMealItem(BookingCheckIn checkIn, MealPrice mealPrice) {
            TemplateMealHeader mealTemplate = checkIn.Template.TemplateMealHeader;
            if (mealTemplate == null) {
                return null;
            }

            BookingHeader bookingHeader = checkIn.BookingRoomDetail.BookingHeader;
            // Single throws unless exactly one check-in across all rooms of the booking is marked
            // as payer, and that one becomes the item's payer.
            BookingCheckIn bookingPayer = bookingHeader.Rooms.SelectMany(c => c.CheckIns).Single(c => c.IsPayer);
            
            var mealItem = new BookingCheckInMealItem() {
                Name = mealPrice.Meal.Name,

                BookingCheckInGuest = checkIn,
                BookingHeader = bookingHeader,
                BookingOwner = bookingHeader.Owner,
                BookingPayer = bookingPayer,

                DateFrom = checkIn.CheckInDate,
                DateTo = checkIn.CheckOutDate,

                Meal = mealPrice.Meal
            };

            // The payment covers the check-in's own dates, from check-in day up to but excluding
            // check-out day.
            PaymentItem paymentItem = GetPaymentItem(checkIn, mealPrice, checkIn.CheckInDate.Date, checkIn.CheckOutDate.Date);
            // A stay whose days are all filtered out gets no payment, leaving the meal item
            // without payment items.
            if (paymentItem.PaymentDetailCount != 0) {
                mealItem.PaymentItems.Add(paymentItem);
            }

            return mealItem;
        }
        #endregion

        #region GetPaymentItem()
        /// <summary>
        /// Builds one payment with a detail per charged day in the half-open range [dateFrom,
        /// dateTo), each at the meal's full price and the check-in's total discount. Example: a
        /// three-day range with CountMealsFromSecondDay off yields days 0, 1 and 2. If this meal's
        /// SortNumber is 1 and the first template meal's is 2, day 0 is dropped, leaving two
        /// details. With the setting on, day 0 is always skipped, and day 1 is dropped by the same
        /// check, leaving only day 2.
        /// </summary>
        private PaymentItem GetPaymentItem(BookingCheckIn checkIn, MealPrice meal, DateTime dateFrom, DateTime dateTo) {
            DateTime createDate = DateTime.Now;
            string guestDescription = BookingHelper.GetGuestDescription(checkIn);
            decimal discount = GetTotalDiscount(checkIn);
            decimal price = meal.FullPrice;

            TemplateMealHeader mealTemplate = checkIn.Template.TemplateMealHeader;
            // When true, the arrival day is never charged and the first-meal check moves to the
            // second day.
            bool countMealsSchema = mealTemplate.CountMealsFromSecondDay;

            var paymentItem = new PaymentItem() {
                CreateDate = createDate,
                OwnerName = guestDescription,
                Quantity = 1,
                Price = price,
                Product = meal.Product,
                TemplateHeader = checkIn.Template,
                Discount = discount
            };

            // dateTo is exclusive, so the departure day itself is never charged; an empty or
            // reversed range yields a payment with no details.
            for (DateTime date = dateFrom; date < dateTo; date = date.AddDays(1)) {
                // Если считаем со след дня, то пропускаем первый день
                if (countMealsSchema && date.Date == dateFrom) {
                    continue;
                }

                // При условии, что считаем со след дня, учитываем первый день потому что питание кончился в первый день
                bool isPossibleAddSure = (countMealsSchema && date.Date == dateFrom.AddDays(1).Date) || (!countMealsSchema && date.Date == dateFrom);

                bool isDateFrom = date.Date == dateFrom;

                // SingleOrDefault throws if more than one template meal is flagged IsFirst (or
                // IsLast below).
                TemplateMealDetail firstMeal = mealTemplate.Meals.SingleOrDefault(c => c.IsFirst);
                TemplateMealDetail lastMeal = mealTemplate.Meals.SingleOrDefault(c => c.IsLast);

                // Учитываем, что день может полностью отсутсвовать (отъезд или приезд в промежутке питания в этот день)
                if (isPossibleAddSure && firstMeal != null && firstMeal.Meal.SortNumber > meal.Meal.SortNumber) {
                    continue;
                }

                // A meal ordered after the template's last meal is not charged on the arrival day;
                // with CountMealsFromSecondDay on, that day is already skipped above.
                if (isDateFrom && lastMeal != null && lastMeal.Meal.SortNumber < meal.Meal.SortNumber) {
                    continue;
                }

                var paymentItemDetail = new PaymentItemDetail() {
                    PaymentItem = paymentItem,
                    Day = date,
                    Quantity = 1,
                    Price = price,
                    TemplateHeader = checkIn.Template,
                    Discount = discount
                };

                paymentItem.PaymentDetails.Add(paymentItemDetail);
            }

            return paymentItem;
        }
        #endregion
    }
}
