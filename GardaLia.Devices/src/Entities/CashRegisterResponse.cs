/*
 * A device result that also carries the values returned by a cash-register command. The list
 * starts empty.
 */
using System.Collections.Generic;

namespace GardaLia.Devices.Entities
{
    public class CashRegisterResponse : DeviceResult
    {
        /// <summary>
        /// Chains with code 0 and an empty message, so a default response reports IsOk as true.
        /// </summary>
        internal CashRegisterResponse() 
            : this(0, string.Empty)
        {
        }

        internal CashRegisterResponse(int code, string message) 
            : base(code, message)
        {
            // The setter is private, so Values is assigned only here and is never null.
            Values = new List<string>();
        }

        /// <summary>
        /// Wartości przekazane w zwrotce
        /// </summary>
        public IList<string> Values { get; private set; } 
    }
}
