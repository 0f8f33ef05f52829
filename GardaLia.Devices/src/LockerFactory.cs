/*
 * Builds the single Locker the process uses and caches it in a static field. After that, every
 * call of either overload returns that first instance, whatever its arguments or the configuration
 * say. The parameterless overload takes the locker type, key, baud rate and port from appSettings;
 * the other takes them from the caller.
 */
using System.Configuration;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Enums;
using GardaLia.Devices.Lockers;
using GardaLia.Devices.Lockers.Tayama;

namespace GardaLia.Devices
{
    public class LockerFactory
    {
        private static Locker _locker = null;

        public static Locker GetLocker()
        {
            if (_locker != null) return _locker;
            // Lower-casing makes the match case-insensitive, so "TayamaCR01" matches "tayamacr01".
            // A missing key gives null, and ToLower then throws NullReferenceException.
            var lockerType = ConfigurationManager.AppSettings["lockerType"].ToLower();
            
            var lockerEnumType = lockerType == "lobmifare" ? LockerType.LobMifare : LockerType.None;
            if (lockerEnumType == LockerType.None && lockerType == "tayamacr01")
            {
                lockerEnumType = LockerType.TayamaCr01;
            }
            
            // An unrecognized type returns null and caches nothing, so the next call reads the
            // configuration again.
            if (lockerEnumType == LockerType.None)
                return null;
            var lockerSecretKey = ConfigurationManager.AppSettings["lockerAuthKey"];
            // Missing or non-numeric values make Parse throw; lockerCom must also fit a byte, from
            // 0 to 255.
            var lockerBaudRate = int.Parse(ConfigurationManager.AppSettings["lockerBaudRate"]);
            var lockerPort = byte.Parse(ConfigurationManager.AppSettings["lockerCom"]);
            var lockerConfig = new LockerConfig(lockerSecretKey) { BaudRate = lockerBaudRate, ComPort = lockerPort };

            if (lockerEnumType == LockerType.LobMifare)
            {
                var lobMifare = new LobMifare(lockerConfig);
                _locker = lobMifare;

                return lobMifare;
            }
            else if (lockerEnumType == LockerType.TayamaCr01)
            {
                var tayamaCr01 = new TayamaCr01(lockerConfig);
                _locker = tayamaCr01;
                return tayamaCr01;
            }

            return _locker;
        }
        public static Locker GetLocker(LockerType lockerType, LockerConfig lockerConfig)
        {
            if (_locker != null) return _locker;

            if (lockerType == LockerType.LobMifare)
            {
                var lobMifare = new LobMifare(lockerConfig);
                _locker = lobMifare;
                return lobMifare;
            }
            else if (lockerType == LockerType.TayamaCr01)
            {
                var tayamaCr01 = new TayamaCr01(lockerConfig);
                _locker = tayamaCr01;
                return tayamaCr01;
            }
            // Reached only for types other than LobMifare and TayamaCr01, when the cached field is
            // still null.
            return _locker;
        }
    }
}
