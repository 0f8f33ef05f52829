/*
 * Links a template to a room standard, the product that is sold for it and its room price.
 */
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
	public class TemplateRoomStandard : BaseEntity<int>
	{
		public virtual RoomStandard RoomStandard { get; set; }
		public virtual Product Product { get; set; }
		public virtual TemplateRoomPrice TemplateRoomPrice { get; set; }
	}
}
