using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Net.Sockets;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Exceptions;

namespace GardaLia.Devices.CashRegisters
{
    /// <summary>
    /// Sends one command per TCP connection to the printer on port 6666 and parses its
    /// tab-separated reply.
    /// </summary>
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

            // The address is checked at construction so that configuration mistakes surface early.
            // ExecuteCommand checks it again before each call.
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

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                if (parameters == null)
                {
                    parameters = new Dictionary<string, string>();
                }

                StringBuilder outFramesb = new StringBuilder(500);
                // Frame text is the mnemonic and a tab, then each key immediately followed by its
                // value and a tab. Parameter order is the dictionary's enumeration order.
                outFramesb.AppendFormat("{0}{1}", mnemonic, PosnetCommandExecute.Tab);

                foreach (string key in parameters.Keys)
                {
                    outFramesb.AppendFormat("{0}{1}{2}", key, parameters[key], PosnetCommandExecute.Tab);
                }

                string commandToHash = outFramesb.ToString();
                byte[] crc16Hash = this.GetCrc16(commandToHash);

                //Send
                List<byte> sendFrame = new List<byte>();
                sendFrame.Add(PosnetCommandExecute.Stx);
                sendFrame.AddRange(Encoding.ASCII.GetBytes(commandToHash));
                sendFrame.Add(PosnetCommandExecute.CrcSeparator);
                sendFrame.AddRange(crc16Hash);
                sendFrame.Add(PosnetCommandExecute.Etx);

                socket.Connect(_ipAddress, 6666);
                socket.Send(sendFrame.ToArray());

                //Receive
                byte[] buffer = new byte[1024];
                // A single Receive of up to 1024 bytes. A reply split across packets or longer
                // than the buffer is not reassembled.
                socket.Receive(buffer); //Recieve output frame
                
                string answerString = Encoding.ASCII.GetString(buffer);

                // The reply is cut at the tab before '#', which drops the CRC and ETX. If that
                // marker is missing, IndexOf gives -1, Remove throws, and the error surfaces as a
                // DeviceException.
                int endOfAnswer = answerString.IndexOf("\t#"); //Column "#" separates CheckSum
                answerString = answerString.Remove(endOfAnswer);

                // The printer echoes the mnemonic followed by "?" when it rejects a command. This
                // gives code 1, and an "ERR" field gives code 2.
                if (answerString.Contains(string.Format("{0}\t?", mnemonic))) //command processing error or reject/abort
                {
                    return new CashRegisterResponse(1, answerString) { Description = "Wystąpił błąd podczas przetwarzania komunikatu" };
                }
                else if (answerString.Contains("ERR\t"))
                {
                    return new CashRegisterResponse(2, answerString) { Description = "Błąd formatu ramki drukarki fiskalnej" };
                }


                List<string> dataFromAnswer = new List<string>();
                dataFromAnswer.AddRange(answerString.Split(Tab));
                // The first field is the echoed mnemonic, so only the following fields become
                // Values.
                dataFromAnswer.RemoveAt(0);//Usunięcie ramki wejściowej

                CashRegisterResponse response = new CashRegisterResponse();
                foreach (string str in dataFromAnswer)
                {
                    response.Values.Add(str);
                }

                return response;
            }
            catch (Exception ex)
            {
                // Every failure, socket or parsing, is rethrown as DeviceException with the
                // original exception kept as the inner exception.
                throw new DeviceException(ex.Message, ex);
            }
            finally
            {
                if (socket.IsBound)
                {
                    socket.Disconnect(false);
                }
            }
        }
        #endregion
    }
}
