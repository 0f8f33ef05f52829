using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Dto.Payments
{
	/// <summary>
	/// Payment line for one product; its totals come only from PaymentDetails, so Price, Discount
	/// and Quantity here are not summed in.
	/// </summary>
	public class PaymentItem : BaseEntity<long>
	{
		public PaymentItem()
		{
			// Stamped at construction; object initialisers may override it.
			CreateDate = DateTime.Now;
			PaymentDetails = new List<PaymentItemDetail>();
		}

		#region Properties

		public virtual DateTime CreateDate { get; set; }

		/// <summary>
		/// Is sale line locked
		/// </summary>
		public virtual bool IsPayed
		{
			// Paid means an invoice is attached; there is no separate flag to keep in sync.
			get { return Invoice != null;}
		}

		/// <summary>
		/// Final value is payed before 10 day
		/// </summary>

		private bool _isPayedOff;

		public virtual bool IsPayedOff
		{
			get { return _isPayedOff; }
			set
			{
				_isPayedOff = value;
				NotifyPropertyChanged("IsPayedOff");
			}
		}

		/// <summary>
		/// Vat rate in percentages
		/// </summary>
		public virtual int VatPercent { get; set; }

		public virtual IList<PaymentItemDetail> PaymentDetails { get; protected set; }

		/// <summary>
		/// Price the quantity
		/// </summary>
		public virtual decimal Price { get; set; }

		/// <summary>
		/// Discount
		/// </summary>
		public virtual decimal Discount { get; set; }

		/// <summary>
		/// Quantity
		/// </summary>
		public virtual decimal Quantity { get; set; }

		/// <summary>
		/// Product. Precent room or extraservice
		/// </summary>
		public virtual Product Product { get; set; }

		/// <summary>
		/// Here sale will be performed from template
		/// </summary>
		public virtual ITemplateHeader TemplateHeader { get; set; }


		#endregion

		#region Calculation properties

		/// <summary>
		/// Get total amount. Excepted discount value
		/// </summary>
		public virtual decimal TotalAmount
		{
			// With no details the total is 0; one detail is added per priced night.
			get { return PaymentDetails.Sum(c => c.TotalAmount); }
		}

		/// <summary>
		/// Only dicount amount
		/// </summary>
		public virtual decimal TotalDiscountAmount
		{
			get { return PaymentDetails.Sum(c => c.TotalDiscountAmount); }
		}

		/// <summary>
		/// Day couter
		/// </summary>
		public virtual int PaymentDetailCount
		{
			// Counts detail rows, which for room stays is one per night.
			get { return PaymentDetails.Count; }
		}

		#endregion

		/// <summary>
		/// Stay or day or person calculation
		/// </summary>
		public virtual PriceCountingType CountingType { get; set; }

		/// <summary>
		/// If is payed there is invoice object
		/// </summary>
		public virtual InvoiceHeader Invoice { get; set; }

		/// <summary>
		/// Small description for stay room owner
		/// </summary>
		public virtual string OwnerName { get; set; }
	}
}
