using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
	/// <summary>
	/// Pricing template that turns a stay period into one payment with a detail per night.
	/// </summary>
	public class TemplateHeader : BaseEntity<int>, ITemplateHeader
	{
		public TemplateHeader()
		{
			// New templates start locked, week-priced and without customer discount.
			IsLockPrice = true;
			PriceType = TemplatePriceType.WeekPrice;
			DiscountType = TemplateCustomerDiscountType.None;
			TemplateRoomStandards = new List<TemplateRoomStandard>();
			TemplateServices = new List<TemplateExtraService>();
			// Null dates are only accepted for default templates; IsTemplateAllowed throws for
			// others.
			AllowFrom = null;
			AllowTo = null;
		}

		#region Properties

		/// <summary>
		/// Normally if you are EDIT entity with price period, and you are change some date period
		/// The rest of period date were cut off till ending date
		/// There situation can be happen when price long period enter in to different long price period
		/// example: change 01-01-2013 -01-06-2013 -> 01-04-2013 - 01-06-2013
		/// Reason: then scanning item from first to last, if first item will raplce date 01-06, then get new price item from 01-01 - 01-06
		/// So now this option will not close old item and will add new item after. So at list we telling ORM to make insert row not update
		/// </summary>
		public virtual bool IsPriceOpen { get; set; }

		/// <summary>
		/// Locked template (do not allow hotel administrator to edit, delete)
		/// 
		/// Sometimes it's for system purpose (like default template). You don't want to allow to touch them
		/// And the must be there.
		/// Insert logic
		/// 1. Check for template. With custom dates from - to. Is exists? (Seek for inner not default templates)
		/// 2. If template not for custom dates. Check for locked templates (default)
		/// 3. If not found any, show user information and him can check manual which template is it
		/// </summary>
		public virtual bool IsLockPrice { get; set; }
		

		/// <summary>
		/// When set, each night after the first asks the template manager for a template starting
		/// that day.
		/// </summary>
		public virtual bool ReplaceIfNewer { get; set; }

		public virtual TemplatePriceType PriceType { get; set; }

		public virtual TemplateCustomerDiscountType DiscountType { get; set; }

		public virtual TemplateMealHeader TemplateMealHeader { get; set; }

		public virtual ITemplateHeader NextTemplate { get; set; }

		public virtual ITemplateManager TemplateManager { get; set; }


		public virtual decimal GuestCredit { get; set; }

		public virtual DateTime? AllowFrom { get; set; }

		public virtual DateTime? AllowTo { get; set; }

		public virtual bool UseDefaultTemplateAfterAllowDates { get; set; }

		public virtual IList<TemplateRoomStandard> TemplateRoomStandards { get; protected set; }

		public virtual IList<TemplateExtraService> TemplateServices { get; protected set; }
		
		#endregion

		/// <summary>
		/// Return object which contain sale details which count on room pricing
		/// </summary>
		/// <param name="priceCritiera">Information to make intreface between pricing object and entities</param>
		/// <returns>Returns PaymentItem object</returns>
		public virtual PaymentItem GetStayPayment(PriceCriteria priceCritiera)
		{

			if (priceCritiera == null)
			{
				throw new ArgumentNullException("PriceCriteria cannot be null");
			}

			// The template can change night by night, so every night is priced with whichever
			// template is current.
			ITemplateHeader template = this;
			PaymentItem detail = null;

			// StayTo is exclusive: 10th to 13th prices the nights of the 10th, 11th and 12th.
			for (DateTime stayDate = priceCritiera.StayFrom; stayDate < priceCritiera.StayTo; stayDate = stayDate.AddDays(1))
			{

				// The first night always uses this template; switching is only tried from the
				// second night on.
				if (stayDate != priceCritiera.StayFrom)
				{
					// Looking up a newer template happens only while the current one still covers
					// the date.
					bool tryToCheckIfNewTemplateExists = template.ReplaceIfNewer && IsTemplateAllowed(stayDate, template);

					if (tryToCheckIfNewTemplateExists)
					{
						//Must check for database new templates if template manager assigned
						if (TemplateManager == null)
						{
							// The manager is built lazily and stored on this instance, not on the
							// current template.
							TemplateManager = TemplateManagerBuilder.GetTemplateManager();
						}

						ITemplateHeader newTemplate = TemplateManager.GetTemplateByStartDate(stayDate);

						// If no template starts that day, the current one stays in use.
						if (newTemplate != null)
						{
							//Template could be changed for new one
							template = newTemplate;
						}
					}
					else
					{
						//Default flow
						var templateIsNotDefaultAndSouldBeChangeForNew = IsTemplateAllowed(stayDate, template);

						// Outside its allowed dates a template must name a follow-up, otherwise
						// pricing stops with an exception.
						if (!templateIsNotDefaultAndSouldBeChangeForNew && template.NextTemplate == null)
						{
							throw new ArgumentException("Brak zdefiniowanego następnego szablonu");
						}

						// Only one hop is taken per night; the next night checks the follow-up's
						// dates again.
						template = templateIsNotDefaultAndSouldBeChangeForNew ? template : template.NextTemplate;
					}
				}

				// SingleOrDefault throws if a template lists the same room standard twice.
				TemplateRoomStandard roomStandard = template.TemplateRoomStandards.SingleOrDefault(c => c.RoomStandard.Id == priceCritiera.RoomStandardId);

				// Nights whose template lacks this standard or its product are skipped and not
				// charged.
				if (roomStandard != null && roomStandard.Product != null)
				{
					Product product = roomStandard.Product;
					decimal discountValue = GetDiscountValue(template, priceCritiera.GuestDiscount, priceCritiera.CompanyDiscount);

					// The payment header takes product, discount and template from the first
					// priced night only.
					if (detail == null)
					{
						detail = new PaymentItem
						{
							CreateDate = DateTime.Now,
							Quantity = 1,
							Discount = discountValue,
							Product = product,
							TemplateHeader = template
						};
					}

					// Each detail keeps the template and discount in force for its own night.
					var price = roomStandard.TemplateRoomPrice.GetStayPrice(stayDate, discountValue);
					price.TemplateHeader = template;
					price.PaymentItem = detail;
					price.Discount = discountValue;

					detail.PaymentDetails.Add(price);
				}
			}

			// Null when no night could be priced, including an empty date range.
			return detail;
		}

		/// <summary>
		/// Discounts are summed, not compounded: guest 10 and company 5 give 15.
		/// </summary>
		private decimal GetDiscountValue(ITemplateHeader discountStrategy, decimal guestDiscount, decimal companyDiscount)
		{
			switch (discountStrategy.DiscountType)
			{
				case TemplateCustomerDiscountType.None:
					return 0;
				case TemplateCustomerDiscountType.UseBoth:
					return guestDiscount + companyDiscount;
				case TemplateCustomerDiscountType.UseGuest:
					return guestDiscount;
				// Any type other than None, UseBoth and UseGuest falls back to the company
				// discount.
				default:
					return companyDiscount;

			}
		}

		private bool IsTemplateAllowed(DateTime stayDate, ITemplateHeader templateStrategy)
		{
			// Default templates cover every date.
			if (templateStrategy.IsDefault)
			{
				return true;
			}

			if (templateStrategy.AllowFrom == null || templateStrategy.AllowTo == null)
			{
				throw new ArgumentException("Brak dat dostępności szablonu dla niedomyślnego obiektu");
			}

			var dateFrom = templateStrategy.AllowFrom.Value.Date;
			// The end is stretched to 23:59 on AllowTo so stays timed that day still match;
			// 23:59:30 would not.
			var dateTo = templateStrategy.AllowTo.Value.Date.AddHours(23).AddMinutes(59);

			bool isDateBetween = stayDate >= dateFrom && stayDate <= dateTo;

			return isDateBetween;
		}
	}
}
