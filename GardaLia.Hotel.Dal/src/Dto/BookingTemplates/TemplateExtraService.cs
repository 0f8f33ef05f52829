/*
 * Line of a booking template that holds a quantity and a price for an extra service.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
	public class TemplateExtraService : BaseEntity<int>
	{
		public virtual TemplateHeader TemplateHeader { get; set; }
		public virtual decimal Quantity { get; set; }
		public virtual decimal Price { get; set; }
		public virtual ExtraService ExtraService { get; set; }
	}
}
