/*
 * Guest room with a standard, a building, attributes, a floor, a lock number and a status. The
 * constructor creates new related objects and sets floor 1 and an empty description.
 * ScheduleDispayText joins the room name with the standard and status shortcuts.
 */
using System.Collections.Generic;
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Guest room
	/// </summary>
	public class Room : BaseEntity<int>
	{
	#region Constructor
		public Room()
		{
			IsLocked = false;
			Floor = 1;
			Description = string.Empty;
			Status = new RoomStatusType();
			Standard = new RoomStandard();
			Building = new Building();
			Attributes = new List<RoomAttribute>();
		}
	#endregion

	#region "Properties"

		/// <summary>
		/// Standard. 1, comfort, superior, etc
		/// </summary>
		public virtual RoomStandard Standard { get; set; }

		public virtual Building Building { get; set; }

		public virtual IList<RoomAttribute> Attributes { get; protected set; }

		public virtual byte Floor { get; set; }

		public virtual byte LockNumber { get; set; }

		public virtual bool IsLocked { get; set; }

		public virtual string Description { get; set; }

		public virtual RoomStatusType Status { get; set; }

        public virtual string ScheduleDispayText
        {
            get
            {
                // Needs Standard and Status to be non-null, which the constructor provides. Name
                // 101 with shortcuts DBL and CLN gives "101 / DBL / CLN".
                return string.Format("{0} / {1} / {2}", Name, Standard.Shortcut, Status.Shortcut);
            }
        }

        public virtual int ScheduleColor { get; set; }
	#endregion
	}
}
