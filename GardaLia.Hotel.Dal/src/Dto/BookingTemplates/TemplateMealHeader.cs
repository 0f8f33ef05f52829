/*
 * Holds a diet and its meal details for a booking template, and builds a payment for one meal over
 * a stay with one detail line per charged day.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
    public class TemplateMealHeader:BaseEntity<int>
    {
        public TemplateMealHeader()
        {
            Meals = new List<TemplateMealDetail>();
        }
        public virtual Diet Diet { get; set; }
        public virtual bool CountMealsFromSecondDay { get; set; }
        public virtual IList<TemplateMealDetail> Meals { get; protected set; }

        /// <summary>
        /// Returns null when the meal is not in Meals or has no price with a product for this
        /// header's Diet; otherwise the item and each line use that price's FullPrice.
        /// </summary>
        public virtual PaymentItem GetMealPayment(int mealId, DateTime stayFrom, DateTime stayTo)
        {
            var date = DateTime.Now;
            // SingleOrDefault throws if two details share the meal Id, and the same holds below
            // for two prices with the same diet.
            var meal = Meals.SingleOrDefault(c => c.Meal.Id == mealId);
            if (meal == null)
            {
                return null;
            }
            var priceItem = meal.Meal.MealPrices.SingleOrDefault(c => c.Diet.Id == Diet.Id);
            if (priceItem == null || priceItem.Product == null)
            {
                return null;
            }
            var payment = new PaymentItem()
            {
                CreateDate = date,
                Product = priceItem.Product,
                Price = priceItem.FullPrice,
                VatPercent = priceItem.Product.Vat.PercentValue,
            };
            var day = stayFrom.Date;
            PaymentItemDetail sale;
            // Both ends are inclusive and times are dropped: a stay from the evening of day 1 to
            // the morning of day 3 gives three lines, or two when CountMealsFromSecondDay skips
            // the arrival day.
            while (day <= stayTo.Date)
            {
                if (!CountMealsFromSecondDay || day != stayFrom.Date)
                {
                    sale = new PaymentItemDetail()
                    {
                        Price = priceItem.FullPrice,
                        Quantity = 1,
                        Day = day
                    };
                    payment.PaymentDetails.Add(sale);
                }
                day = day.AddDays(1);
            }

            // If stayTo is before stayFrom, no line is added and the item is still returned with
            // Quantity 0.
            payment.Quantity = payment.PaymentDetails.Sum(c => c.Quantity);

            return payment;
        }

    }
}
