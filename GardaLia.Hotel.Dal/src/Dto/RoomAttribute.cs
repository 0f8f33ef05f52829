using System.Collections.Generic;
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Attribute applied for guest room
	/// Examples: smoking, I floor, balkon, extrabed
	/// </summary>
	public class RoomAttribute : BaseEntity<int>
	{
		public RoomAttribute()
		{
			Rooms = new List<Room>();
		}

		/// <summary>
		/// Rooms that carry this attribute, starting empty.
		/// </summary>
		public virtual IList<Room> Rooms { get; set; }
	}
}
