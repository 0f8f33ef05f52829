/*
 * An exception that carries the CashRegisterResponse of a failed cash-register command, so a
 * handler can read its code, message and values through Reponse.
 */
using System;
using System.Security.Permissions;
using GardaLia.Devices.Entities;

namespace GardaLia.Devices.Exceptions
{
    public class CashRegisterCommandException : Exception
    {
        private CashRegisterResponse _response;

        public CashRegisterCommandException(CashRegisterResponse response)
        {
            // The response is stored as passed, with no null check, and the base default message
            // is used.
            _response = response;
        }

        public CashRegisterCommandException(string message, CashRegisterResponse response)
            : base(message)
        {
            _response = response;
        }

        public CashRegisterCommandException(string message, Exception innerException, CashRegisterResponse response)
            : base(message, innerException)
        {
            _response = response;
        }

        /// <summary>
        /// The property is spelled Reponse, and callers must use that exact name.
        /// </summary>
        public CashRegisterResponse Reponse
        {
            get { return _response; }
        }
    }
}
