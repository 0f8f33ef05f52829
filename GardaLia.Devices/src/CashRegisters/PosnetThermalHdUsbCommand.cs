using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Exceptions;

namespace GardaLia.Devices.CashRegisters
{
    /// <summary>
    /// Sends one command per opening of the printer's USB virtual COM port, which takes the same
    /// frames as its Ethernet port, and parses the reply read up to ETX.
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
            try
            {
                using (var serialPort = new SerialPort(string.Format("COM{0}", _comPort)))
                {
                    serialPort.Open();
                    byte[] frame = GetFrame(mnemonic, parameters);
                    serialPort.Write(frame, 0, frame.Length);

                    //Receive up to ETX
                    var answer = new List<byte>();
                    int read;
                    while ((read = serialPort.ReadByte()) != Etx && read != -1)
                    {
                        answer.Add((byte)read);
                    }

                    return GetResponse(mnemonic, Encoding.ASCII.GetString(answer.ToArray()));
                }
            }
            catch (Exception ex)
            {
                // Every failure, port or parsing, is rethrown as DeviceException with the
                // original exception kept as the inner exception.
                throw new DeviceException(ex.Message, ex);
            }
        }
        #endregion
    }
}
