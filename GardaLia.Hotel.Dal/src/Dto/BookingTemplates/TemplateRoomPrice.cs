using System;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
	/// <summary>
	/// Persisted base for per-template room pricing; RoomPriceType tells the stored subtypes apart.
	/// </summary>
	public abstract class TemplateRoomPrice : BaseEntity<int>
	{
		/// <summary>
		/// Get room price
		/// </summary>
		/// <param name="date">Price for date (stay)</param>
		/// <param name="discount">Discount value in gross (20 = 20%)</param>
		/// <returns>Returns calculated price</returns>
		public abstract PaymentItemDetail GetStayPrice(DateTime date, decimal discount);

		/// <summary>
		/// Somewhen there is a need to set a price in other screen
		/// </summary>
		/// <param name="stayPrice">Value to set</param>
		public abstract void AssingPrices(decimal stayPrice);


	    /// <summary>
	    /// Each subclass fixes this to its own RoomPriceType enum value.
	    /// </summary>
	    public abstract int RoomPriceType { get; protected set; }

		/// <summary>
		/// Indicate flag to show in UI if price is defined 
		/// </summary>
		public abstract bool HasPrice { get; }

	}
}
