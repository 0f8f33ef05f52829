using System;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Class which uses for create payment object
	/// </summary>
	public class PriceCriteria
	{

		/// <summary>
		/// Constructor of Price criteria object
		/// </summary>
		/// <param name="roomStandardId">Guestroom standard id</param>
		/// <param name="stayFrom">Stay from</param>
		/// <param name="stayTo">Stay to</param>
		/// <param name="guestDiscount">Discount in percentages (gross). Ex: 10 (10%)</param>
		/// <param name="companyDiscount">Company discount in percentages (gross). Ex: 10 (10%)</param>
		public PriceCriteria(
			int roomStandardId,
			DateTime stayFrom,
			DateTime stayTo,
			decimal guestDiscount,
			decimal companyDiscount)
		{
			// No check is made that StayTo is after StayFrom; an empty or reversed range yields no
			// nights and a null payment.
			StayFrom = stayFrom;
			StayTo = stayTo;
			// Both discounts are whole percentages, so 10 means 10%, not 0.10.
			GuestDiscount = guestDiscount;
			CompanyDiscount = companyDiscount;
			RoomStandardId = roomStandardId;
		}

		/// <summary>
		/// Stay from
		/// </summary>
		public DateTime StayFrom { get; private set; }

		/// <summary>
		/// Stay to
		/// </summary>
		public DateTime StayTo { get; private set; }

		/// <summary>
		/// Discount in percentages (gross). Ex: 10 (10%)
		/// </summary>
		public decimal GuestDiscount { get; private set; }

		/// <summary>
		/// Company discount in percentages (gross). Ex: 10 (10%)
		/// </summary>
		public decimal CompanyDiscount { get; private set; }

		/// <summary>
		/// Guestroom standard id
		/// </summary>
		public int RoomStandardId { get; private set; }
	}
}
