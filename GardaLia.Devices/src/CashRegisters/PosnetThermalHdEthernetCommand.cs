/*
 * Sends one command per TCP connection to a fiscal printer at a configured IP address on port
 * 6666, then parses the reply. The request frame comes from the inherited GetFrame, and the reply
 * text is handed to GetResponse. A reply counts as complete once the Etx byte arrives. Any
 * failure, whether in the socket or in parsing, leaves as a DeviceException with the original
 * exception kept as its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Net.Sockets;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Exceptions;

namespace GardaLia.Devices.CashRegisters
{
    public class PosnetThermalHdEthernetCommand : PosnetCommandExecute
    {
        #region Fields
        private string _ipAddress;
        #endregion

        #region Ctor
        //Constructor
        public PosnetThermalHdEthernetCommand(string ipAddress)
        {
            _ipAddress = ipAddress;

            // An empty address fails at construction as a configuration error, so a built instance
            // starts with a non-empty address.
            if (String.IsNullOrEmpty(_ipAddress))
            {
                throw new ConfigurationErrorsException("Brak adresu IP dla drukarki fiskalnej");
            }
        }
        #endregion

        #region Methods
        public override CashRegisterResponse ExecuteCommand(string mnemonic, IDictionary<string, string> parameters = null)
        {
            if (String.IsNullOrEmpty(_ipAddress))
            {
                throw new ArgumentException("Cash register IpAddress cannot be null or empty");
            }

            // A fresh socket is created for every command, and no connection is kept between
            // calls.
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(_ipAddress, 6666);
                socket.Send(GetFrame(mnemonic, parameters));

                //Receive
                byte[] buffer = new byte[1024];
                // Up to 1024 bytes, read until ETX is in, so a reply split across packets is
                // reassembled; one longer than the buffer is not.
                int length = 0;
                do
                {
                    // Each read lands after the bytes already received because the offset is
                    // length. For example, 10 bytes and then 6 bytes fill positions 0 to 15. A
                    // return of 0 means the printer closed the connection.
                    int read = socket.Receive(buffer, length, buffer.Length - length, SocketFlags.None); //Recieve output frame
                    if (read == 0)
                    {
                        break;
                    }

                    length += read;
                }
                while (Array.IndexOf(buffer, Etx, 0, length) < 0);
                
                return GetResponse(mnemonic, Encoding.ASCII.GetString(buffer));
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message, ex);
            }
            finally
            {
                // Disconnect is called only if the socket was bound, so a failure before
                // connecting skips it.
                if (socket.IsBound)
                {
                    socket.Disconnect(false);
                }
            }
        }
        #endregion
    }
}
