using System;
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Room fault record with change history; the main fields raise change notifications.
	/// </summary>
	public class RoomFailing : BaseEntity<long>
	{
		public RoomFailing()
		{
			// Starts when created unless set otherwise.
			StartDate = DateTime.Now;
			Description = String.Empty;
			Repairman = String.Empty;
			RepairmanContact = string.Empty;
			// History starts empty and is only replaced through the protected setter.
			Schedule = new List<RoomFailingHistory>();
		}

		/// <summary>
		/// Who create the failing declaration
		/// </summary>
		public virtual User User { get; set; }

		/// <summary>
		/// Room witch is failed
		/// </summary>
		private Room _room;

		public virtual Room Room
		{
			get { return _room; }
			set
			{
				_room = value;
				NotifyPropertyChanged("Room"); 
			}
		}

		/// <summary>
		/// Create date of declaration
		/// </summary>
		public virtual DateTime CreateDate { get; set; }

		/// <summary>
		/// Deadline for resolving of failing
		/// </summary>
		private DateTime _startDate;

		public virtual DateTime StartDate
		{
			get { return _startDate; }
			set
			{
				_startDate = value;
				NotifyPropertyChanged("StartDate");
			}
		}

		/// <summary>
		/// Planned end date of failure resolving (can be null)
		/// </summary>
		private DateTime? _endDate;

		/// <summary>
		/// Null when no end date is planned.
		/// </summary>
		public virtual DateTime? EndDate
		{
			get { return _endDate; }
			set
			{
				_endDate = value;
				NotifyPropertyChanged("EndDate");
			}
		}

		/// <summary>
		/// Description of failure, e.g. no water in bathroom
		/// </summary>
        public virtual string Description { get; set; }

		/// <summary>
		/// Current repairman who should resolve the problem
		/// </summary>
		private string _repairman;

		public virtual string Repairman
		{
			get { return _repairman; }
			set
			{
				_repairman = value;
				NotifyPropertyChanged("Repairman");
			} }

		/// <summary>
		/// Current repairman's contact
		/// </summary>
        public virtual string RepairmanContact { get; set; }

		/// <summary>
		/// true if is fixed!
		/// </summary>
		private bool _isFixed;
		/// <summary>
		/// Fixed state is a separate flag; history entries carry their own IsResolved.
		/// </summary>
		public virtual bool IsFixed
		{
			get { return _isFixed; }
			set
			{
				_isFixed = value;
				NotifyPropertyChanged("IsFixed");
			}
		}	

		/// <summary>
		/// Change history
		/// </summary>
        public virtual IList<RoomFailingHistory> Schedule { get; protected set; } 
	}
}
