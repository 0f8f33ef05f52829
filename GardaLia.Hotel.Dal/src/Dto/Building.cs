using System.Collections.Generic;
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Building info
	/// </summary>
	public class Building : BaseEntity<int>
	{
	#region Constructor
		/// <summary>
		/// HotelInfo is created new here; assign the real hotel before saving.
		/// </summary>
		public Building()
		{
			HotelInfo = new HotelInfo();
			ExtraRooms = new List<ExtraRoom>();
			// Lock number defaults to 1.
			LockNumber = 1;
		}
	#endregion

    #region properties

	    public virtual byte LockNumber { get; set; }

		/// <summary>
		/// Info about hotel (headquarters)
		/// </summary>
		public virtual HotelInfo HotelInfo { get; set; }

		/// <summary>
		/// Extra rooms (bars, common rooms, etc) list
		/// </summary>
		public virtual IList<ExtraRoom> ExtraRooms { get; protected set; }

	#endregion
	}
}
