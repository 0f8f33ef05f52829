/*
 * Room price that sets one price for each weekday and picks a stay date's price by its DayOfWeek.
 * GetStayPrice builds a one-unit PaymentItemDetail for a date. AssingPrices sets all seven prices
 * to one value. HasPrice checks whether the seven prices add up to something other than zero.
 */
using System;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
	public class TemplateWeekPrice : TemplateRoomPrice
	{
		#region Properties

		public override int RoomPriceType
		{
			get { return _roomPriceType; }
			protected set { _roomPriceType = value; }
		}
        /// <summary>
        /// Starts as the WeekPrice enum value cast to int, so RoomPriceType reports that type
        /// unless the protected setter changes it.
        /// </summary>
        int _roomPriceType = (int)Enums.TemplatePriceType.WeekPrice;

		public virtual decimal MondayPrice { get; set; }

		public virtual decimal TuesdayPrice { get; set; }

		public virtual decimal WednesdayPrice { get; set; }

		public virtual decimal ThursdayPrice { get; set; }

		public virtual decimal FridayPrice { get; set; }

		public virtual decimal SaturdayPrice { get; set; }

		public virtual decimal SundayPrice { get; set; }

		#endregion

		/// <summary>
		/// Sets same price for all dates
		/// </summary>
		/// <param name="stayPrice">Value to set</param>
		public override void AssingPrices(decimal stayPrice)
		{
			MondayPrice = stayPrice;
			TuesdayPrice = stayPrice;
			WednesdayPrice = stayPrice;
			ThursdayPrice = stayPrice;
			FridayPrice = stayPrice;
			SaturdayPrice = stayPrice;
			SundayPrice = stayPrice;
		}

		/// <summary>
		/// Get room price
		/// </summary>
		/// <param name="date">Price for date (stay)</param>
		/// <param name="discount">Discount value in gross (20 = 20%)</param>
		/// <returns>Returns calculated price</returns>
		public override PaymentItemDetail GetStayPrice(DateTime date, decimal discount)
		{
			var price = new PaymentItemDetail();
			price.Discount = discount;
			price.Quantity = 1;
			// Keeps only the calendar day. The weekday tests below use the full date, which has
			// the same DayOfWeek.
			price.Day = date.Date;

			// DayOfWeek has seven values, so exactly one of these tests matches; for example, a
			// Saturday date gets SaturdayPrice.
			if (date.DayOfWeek == DayOfWeek.Monday)
			{
				price.Price = MondayPrice;
			}
			if (date.DayOfWeek == DayOfWeek.Tuesday)
			{
				price.Price = TuesdayPrice;
			}
			if (date.DayOfWeek == DayOfWeek.Wednesday)
			{
				price.Price = WednesdayPrice;
			}
			if (date.DayOfWeek == DayOfWeek.Thursday)
			{
				price.Price = ThursdayPrice;
			}
			if (date.DayOfWeek == DayOfWeek.Friday)
			{
				price.Price = FridayPrice;
			}
			if (date.DayOfWeek == DayOfWeek.Saturday)
			{
				price.Price = SaturdayPrice;
			}
			if (date.DayOfWeek == DayOfWeek.Sunday)
			{
				price.Price = SundayPrice;
			}

			return price;
		}

		/// <summary>
		/// Indicate flag to show in UI if price is defined 
		/// </summary>
		public override bool HasPrice
		{
			get
			{
				var week = GetTotalWeekPrice();

				// Uses the sum, so prices that cancel out, such as 10 and -10, count as no price.
				return week != 0;

			}
		}

		private decimal GetTotalWeekPrice()
		{
			return
				MondayPrice +
				TuesdayPrice +
				WednesdayPrice +
				ThursdayPrice +
				FridayPrice +
				SaturdayPrice +
				SundayPrice;
		}
	}
}
