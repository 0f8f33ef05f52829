/*
 * Opens a serial port to a document scanner with fixed line settings and reads away whatever
 * arrives. Initialize builds the port from PortCom, so PortCom must be set first. The
 * _isInitialized flag records whether the port opened, and it also keeps the background read loop
 * running. Errors in Initialize and in the loop are logged rather than thrown. Dispose closes the
 * port and clears the flag, which lets the loop end.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;

namespace GardaLia.Devices
{
    public class DocumentScanner : Device
    {
        #region Fields
        private SerialPort _serialPort;
        private bool _isInitialized;
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();
        #endregion

        #region Ctor
        public DocumentScanner()
        {
            // This replaces the worker created by the field initializer, and only this second
            // worker gets the DoWork handler.
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.DoWork += HandlerDocumentScannerWorker;
        }
        #endregion
        
        #region Methods
        private void HandlerDocumentScannerWorker(object sender, DoWorkEventArgs e)
        {
            // Both a zero first byte and a successful read go straight to the next pass, so the
            // bytes read are not used.
            while (_isInitialized)
            {
                try
                {
                    byte[] readBuffer = new byte[1024];
                    _serialPort.Read(readBuffer, 0, readBuffer.Length);

                    if (readBuffer[0] == 0)
                    {
                        continue;
                    }
                }
                catch (Exception exception)
                {
                    // The exception is logged and the loop goes on, so an error that keeps
                    // recurring is logged on every pass while the flag stays true.
                    Logger.Error(exception.Message, exception);
                }
                
            }
        }
        #endregion

        #region Properties
        public int PortCom { get; set; }
        #endregion

        #region Methods
        public void Initialize() 
        {
            try
            {
                // ustawienia poprawne dla DL351
                _serialPort = new SerialPort(string.Format("COM{0}", PortCom));
                _serialPort.Parity = Parity.Even;
                _serialPort.BaudRate = 19200;
                _serialPort.DataBits = 7;
                _serialPort.Handshake = Handshake.RequestToSend;
                
                _serialPort.ErrorReceived += HandlerSerialPortErrorReceived;
                _serialPort.DataReceived += HandlerSerialPortDataReceived;
                _serialPort.Open();

                // If Open throws, the catch block runs before this line, so the flag stays false.
                _isInitialized = _serialPort.IsOpen;

            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message, exception);
            }
        }

        private void HandlerSerialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = sender as SerialPort;
            if (sp == null) return;

            // ReadExisting empties the driver's input buffer, and the returned text is dropped.
            sp.ReadExisting();
        }

        private void HandlerSerialPortErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            
        }
        
        public override void Dispose()
        {
            // The null and IsOpen checks let Dispose run before Initialize, or twice, without
            // touching a closed port.
            if (_serialPort != null && _serialPort.IsOpen)
            {
                _serialPort.Close();
            }

            _isInitialized = false;

        }
        #endregion
    }
}
