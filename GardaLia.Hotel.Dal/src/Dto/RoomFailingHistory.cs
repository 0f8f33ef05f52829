using System;
using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// One change entry of a fault record.
	/// </summary>
	public class RoomFailingHistory : BaseEntity<int>
	{
		public RoomFailingHistory()
		{
			Description = string.Empty;
		}

		public virtual RoomFailing RoomFailing { get; set; }
        public virtual bool IsResolved { get; set; }
        public virtual DateTime? CreateDate { get; set; }

		/// <summary>
		/// Who that person is (if from outside, it would be null and historyEntry.Repairman,historyEntry.RepairManContact would be set)
		/// </summary>
        public virtual User User { get; set; }

        public virtual string Description { get; set; }
	}
}
