/*
 * Locker settings held by the application configuration. New instances start with AllowLocker
 * false, LockerType 1, PortCom 1 and BaudRate 9600.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto.ApplicationConfiguration
{
    public class ApplicationConfigLocker : BaseEntity<int>
    {
        public ApplicationConfigLocker()
        {
            LockerType = 1;
            PortCom = 1;
            BaudRate = 9600;
        }
        public virtual bool AllowLocker { get; set; }
        public virtual int LockerType { get; set; }
        public virtual byte PortCom { get; set; }
        public virtual int BaudRate { get; set; }
        public virtual string HotelCode { get; set; }
    }
}
