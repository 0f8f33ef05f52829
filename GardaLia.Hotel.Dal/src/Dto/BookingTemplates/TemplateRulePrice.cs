using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
	/// <summary>
	/// Rule-based prices; nightly amounts are not worked out here.
	/// </summary>
	public class TemplateRulePrice : TemplateRoomPrice
	{
		#region Properties

		public override int RoomPriceType
		{
			get { return _roomPriceType; }
			protected set { _roomPriceType = value; }
		}
        /// <summary>
        /// Set in the field initialiser so new and loaded objects both report the rule type.
        /// </summary>
        int _roomPriceType = (int)Enums.TemplatePriceType.RulePrice;

        public TemplateRulePrice()
        {
            Rules = new List<RulePrice>();
        }

		/// <summary>
		/// Some dynamic rule "no match"
		/// </summary>
		public virtual IList<RulePrice> Rules { get; protected set; }

		/// <summary>
		/// Indicate flag to show in UI if price is defined 
		/// </summary>
		public override bool HasPrice
		{
			// True once any rule exists, whatever the rule prices are.
			get { return Rules.Count != 0; }
		}

		#endregion

		/// <summary>
		/// Sets stay price to rule (if there is rule option with no match)
		/// </summary>
		/// <param name="stayPrice">Value to set</param>
		public override void AssingPrices(decimal stayPrice)
		{
			// Only the no-match rule is updated; more than one no-match rule makes SingleOrDefault
			// throw.
			var noMatchRule = Rules.SingleOrDefault(c => c.IsNoMatch);

			if (noMatchRule != null)
			{
				noMatchRule.Price = stayPrice;
			}
		}


		/// <summary>
		/// Rule template does not provide rules completely. So par must be calculated outside the class
		/// </summary>
		/// <param name="date">Price for date (stay)</param>
		/// <param name="discount">Discount value in gross (20 = 20%)</param>
		/// <returns>Returns empty price object</returns>
		public override PaymentItemDetail GetStayPrice(DateTime date, decimal discount)
		{
			// Returns a blank detail with no day or price, so a rule price adds a zero-priced
			// night unless the caller fills it in.
			var price = new PaymentItemDetail();
			return price;
		}
	}
}
