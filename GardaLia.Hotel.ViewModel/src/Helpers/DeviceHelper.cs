/*
 * Builds a locker device from the application's locker settings. It returns null when lockers are
 * disabled, and otherwise passes the hotel code, baud rate and COM port to the factory and
 * initializes the locker it returns.
 */
using GardaLia.Core;
using GardaLia.Devices;
using GardaLia.Devices.Entities;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;

namespace GardaLia.Hotel.ViewModel.Helpers
{
    public class DeviceHelper
    {
        public static Locker GetLockerInstance()
        {
            var config = ApplicationHost.Context.Configuration.ApplicationConfigLocker;

            if (config.AllowLocker == false)
                return null;

            var lockerConfig = new LockerConfig(config.HotelCode)
            {
                BaudRate = config.BaudRate,
                ComPort = config.PortCom,
            };

            // The configured type is cast through int, so both enums must share their numeric
            // values.
            var enums = (Devices.Enums.LockerType)(int)config.LockerType;
            var lc = LockerFactory.GetLocker(enums, lockerConfig);

            if (lc != null)
            {
                lc.Initialize();
            }

            return lc;
        }
    }
}
