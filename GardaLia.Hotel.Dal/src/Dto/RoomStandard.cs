using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    /// <summary>
    /// Room standard in other words standards
    /// Examples: single, double, tripple, suite, comfort
    /// </summary>
    public class RoomStandard : BaseEntity<int>
    {
        public RoomStandard()
        {
            IsLocked = false;
            StandardBeds = 1;
        }

        /// <summary>
        /// Standard beds count
        /// Example: 1
        /// </summary>
        public virtual int StandardBeds { get; set; }

        /// <summary>
        /// Rollaway beds count
        /// Example: 0
        /// </summary>
        public virtual int RollawayBeds { get; set; }

        /// <summary>
        /// Counting total beds
        /// </summary>
        public virtual int TotalBeds { get { return StandardBeds + RollawayBeds; } }

        /// <summary>
        /// Is datas locked
        /// </summary>
        public virtual bool IsLocked { get; set; }

        public virtual HotelInfo HoteInfo { get; set; }
    }
}
