using System.Collections.Generic;
using System.Net.Sockets;
using GardaLia.Devices.Entities;

namespace GardaLia.Devices.CashRegisters
{
    /// <summary>
    /// Holds a COM port number but performs no I/O. ExecuteCommand returns null for every command.
    /// </summary>
    public class PosnetThermalHdUsbCommand : PosnetCommandExecute
    {
        #region Fields
        private readonly int _comPort;
        #endregion

        #region Ctor
        //Constructor
        public PosnetThermalHdUsbCommand(int comPort)
        {
            _comPort = comPort;
        }
        #endregion

        #region Methods
        public override CashRegisterResponse ExecuteCommand(string mnemonic, IDictionary<string, string> parameters = null)
        {
            return null;
        }
        #endregion
    }
}
