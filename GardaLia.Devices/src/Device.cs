/*
 * Base class for hardware devices. Each instance gets a log4net logger named after its runtime
 * type, plus helpers that write at Info level. Subclasses must implement Dispose.
 */
using System;
using log4net;

namespace GardaLia.Devices
{
    public abstract class Device : IDisposable
    {
        private readonly ILog _logger;

        public abstract void Dispose();

        protected Device()
        {
            // log4net singleton po nazwie klasy
            Type type = this.GetType();
            // GetType returns the concrete subclass, so a DocumentScanner logs under its own type
            // name rather than Device.
            _logger = LogManager.GetLogger(type);
        }

        protected ILog Logger
        {
            get { return _logger; }
        }

        protected void WriteLog(DeviceResult lockerResult)
        {
            // A result with IgnoreLog set is not written at all; any other result logs only its
            // Message.
            if (!lockerResult.IgnoreLog)
            {
                Logger.Info(lockerResult.Message);
            }
        }

        protected void WriteLog(string message)
        {
            Logger.Info(message);
        }
    }
}
