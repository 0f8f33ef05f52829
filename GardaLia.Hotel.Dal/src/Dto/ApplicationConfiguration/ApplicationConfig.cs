/*
 * Holds application-wide settings as one entity: night start and end values, diagram interval and
 * timer values, hotel info, a locker object and a list of diagram colours.
 */
using System.Collections.Generic;

using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto.ApplicationConfiguration
{
    public class ApplicationConfig:BaseEntity<int>
    {
        public ApplicationConfig()
        {
            ApplicationConfigDiagramColor = new List<ApplicationConfigDiagramColor>();
        }
        public virtual int HotelNightStart { get; set; }
        public virtual int HotelNightEnd { get; set; }
        public virtual int DefaultDiagramInterval { get; set; }
        public virtual HotelInfo HotelInfo { get; set; }
        public virtual ApplicationConfigLocker ApplicationConfigLocker { get; set; }
        /// <summary>
        /// Created empty in the constructor and settable only from derived code, so callers add or
        /// remove colours instead of replacing the list.
        /// </summary>
        public virtual IList<ApplicationConfigDiagramColor> ApplicationConfigDiagramColor { get; protected set; }
        public virtual int DiagramTimerValue { get; set; }
    }
}
