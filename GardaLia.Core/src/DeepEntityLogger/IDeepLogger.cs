using System;
using System.Collections.Generic;

namespace GardaLia.Core.DeepEntityLogger
{
    /// <summary>
    /// Represent a interface to deep log an entity
    /// </summary>
    public interface IDeepLogger
    {
        /// <summary>
        /// Raised when an log is added
        /// </summary>
        event EventHandler<DeepLoggerEventArgs> NotifyDeepLog;

        /// <summary>
        /// Gets all <see cref="OriginValue"/>
        /// </summary>
        /// <returns>A list of <see cref="OriginValue"/></returns>
        IList<OriginValue> GetOriginValues();
    }
}
