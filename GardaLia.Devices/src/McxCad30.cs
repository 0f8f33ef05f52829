/*
 * Drives a card payment terminal over one TCP connection. Each command is framed as STX, body, ETX
 * and an XOR check byte and sent under a lock on the socket. Its reply is read into a buffer that
 * is handed to McxCadResponseConverter. Initialize must succeed first: it reads the status, runs a
 * batch summary or closes an open transaction when the terminal asks for it, and starts an idle
 * worker that polls every 15 seconds. BeginTransaction starts a second worker that sends Begin,
 * polls status, raises events on changes and closes the transaction, while the shared
 * _isInTransaction flag keeps the idle worker from polling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Core.EventArguments;
using GardaLia.Devices.EventArguments;
using GardaLia.Devices.Exceptions;
using GardaLia.Devices.Mcx;

namespace GardaLia.Devices
{
    //Ingenico Cad30
    public class McxCad30 : Device
    {
        #region Device implementation
        /// <summary>
        /// These are the framing bytes. Every command goes out as STX, body, ETX and a check byte,
        /// and FS separates the fields inside the body.
        /// </summary>
        private const byte Stx = 0x02;
        private const byte Etx = 0x03;
        private const byte Fs = 0x1C;

        /// <summary>
        /// Raised on the transaction worker's thread each time the polled transaction status
        /// differs from the last one reported.
        /// </summary>
        public event EventHandler<TransactionStatusChangedEventArgs> TransactionStatusChanged;

        /// <summary>
        /// Raised on the transaction worker's thread after the closing reply is parsed. It carries
        /// the parsed transaction and the unpaid products.
        /// </summary>
        public event EventHandler<TransactionFinalizedEventArgs> TransactionFinalized;

        /// <summary>
        /// Raised on either worker's thread when that worker's loop ends with an exception.
        /// </summary>
        public event EventHandler<TransactionExceptionEventArgs> TransactionException;

        /// <summary>
        /// Defaults to no IP address, which makes Initialize return -1, and to port 3000.
        /// </summary>
        public McxCad30()
            : this(string.Empty, 3000)
        {
        }

        public McxCad30(string ipAddress)
            : this(ipAddress, 3000)
        {

        }

        /// <summary>
        /// Both workers share this single socket. It is connected on the first command and also
        /// serves as the lock object.
        /// </summary>
        private readonly Socket _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        /// <summary>
        /// Polls terminal status in the background once Initialize has succeeded.
        /// </summary>
        private readonly BackgroundWorker _idleCad30Worker = new BackgroundWorker();
        /// <summary>
        /// Runs one payment, and BeginTransaction refuses to start it again while it is busy.
        /// </summary>
        private readonly BackgroundWorker _transactionCad30Worker = new BackgroundWorker();
        private readonly McxCadResponseConverter _responseConverter = new McxCadResponseConverter();
        private bool _isInitialized;
        /// <summary>
        /// Set by the transaction worker while a payment runs. The idle worker skips polling while
        /// it is true.
        /// </summary>
        private volatile bool _isInTransaction;
        /// <summary>
        /// Set by Dispose and checked by the idle loop once per pass.
        /// </summary>
        private volatile bool _stopIdle;

        // Initialize of class McxCad30
        // 
        // ipAddress - IP address of device
        // port - port on which device is listening
        public McxCad30(string ipAddress, int port)
        {
            Port = port;
            IpAddress = ipAddress;

            _idleCad30Worker.DoWork += HandlerIdleCad30Worker;
            _transactionCad30Worker.DoWork += HandlerTransactionCad30Worker;
        }

        public string IpAddress { get; set; }

        public int Port { get; set; }

        public bool IsInitialized
        {
            get
            {
                return _isInitialized;
            }
        }

        // Begin transaction  
        // paymentInfo - information about the client
        public DeviceResult BeginTransaction(PaymentInfo paymentInfo)
        {
            // Returns at once, with code -1 if a payment is already running and 0 once the worker
            // is started. The outcome arrives later through the events. A call before Initialize
            // throws InvalidOperationException, which is logged and rethrown.
            try
            {
                if (!_isInitialized)
                {
                    throw new InvalidOperationException("McxCad30 is not initialized");
                }

                if (_transactionCad30Worker.IsBusy)
                {
                    return new DeviceResult(-1, "Transaction worker is in progress...");
                }

                _transactionCad30Worker.RunWorkerAsync(paymentInfo);
                return new DeviceResult(0, "Wątek transakcji rozpoczęty");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                throw;
            }
        }

        // Perform batch summary 
        public McxCadResponseBatchSummary BatchSummary()
        {
            try
            {
                if (!_isInitialized)
                {
                    throw new InvalidOperationException("McxCad30 is not initialized");
                }
                // Command "25" with argument "1" requests the batch summary.
                byte[] command = new[] { (byte)'2', (byte)'5', Fs, (byte)'1' };
                byte[] data = ExecuteIgniecoCommand(command);
                McxCadResponseBatchSummary response = _responseConverter.ToResponseBatchSummary(data);
                return response;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                throw;
            }
        }

        // Dispose class
        public override void Dispose()
        {
            // Only stops the idle loop, which exits at its next check, up to 15 seconds later. The
            // socket and any running payment are left untouched.
            _stopIdle = true;
        }

        public McxCadResponse GetTerminalStatus()
        {
            try
            {
                return GetTerminalStatus(true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                throw;
            }
        }

        // Get status of a terminal. This function can be beginned for example to check if connection with Moneybox succedded.
        private McxCadResponse GetTerminalStatus(bool checkInitialization = true)
        {
            // Initialize passes false because it calls this before _isInitialized is set.
            if (checkInitialization && !_isInitialized)
            {
                throw new InvalidOperationException("McxCad30 is not initialized");
            }

            byte[] command = new[] { (byte)'2', (byte)'0', Fs, (byte)'1' };
            byte[] data = ExecuteIgniecoCommand(command);
            McxCadResponse response = _responseConverter.ToResponse(data);
            return response;
        }


        private McxCadResponseTransaction FinalizeTransaction()
        {
            // Command "22" with argument "1" closes a transaction that the terminal reports as
            // WaitTransactionEnd.
            byte[] command = new[] { (byte)'2', (byte)'2', Fs, (byte)'1' };
            byte[] data = ExecuteIgniecoCommand(command);
            McxCadResponseTransaction response = _responseConverter.ToResponseTransactionFinalize(data);
            return response;
        }

        /// <summary>
        /// Frames a command, sends it and reads one reply into a 1024-byte buffer. Bytes after the
        /// reply stay zero, so converters stop reading at ETX. The idle and transaction workers
        /// take turns on the socket, one command and its reply at a time. Any failure is logged
        /// and rethrown as DeviceException.
        /// </summary>
        private byte[] ExecuteIgniecoCommand(IEnumerable<byte> command)
        {
            try
            {
                // Connects on first use. After Connect the socket reports bound, so later calls
                // reuse the connection.
                if (!_socket.IsBound)
                {
                    _socket.Connect(IpAddress, Port);
                }

                if (!_socket.IsBound)
                {
                    return null;
                }

                List<byte> data = new List<byte>();
                data.AddRange(command);
                data.Add(Etx);
                byte checksum = GetChecksum(data.ToArray());
                data.Add(checksum);
                // STX is inserted only after the checksum is computed, so it is not part of the
                // check byte.
                data.Insert(0, Stx);

                // The lock keeps one worker's request and reply from interleaving with the other
                // worker's on the shared socket.
                lock (_socket)
                {
                    _socket.Send(data.ToArray());
                    byte[] response = new byte[1024];
                    // A reply may come in several segments: reading goes on until its ETX and the
                    // check byte after it are in, or the terminal closes the connection.
                    int length = 0;
                    int etx;
                    do
                    {
                        int read = _socket.Receive(response, length, response.Length - length, SocketFlags.None);
                        if (read == 0)
                        {
                            break;
                        }

                        length += read;
                        // If a read ends exactly at ETX, etx equals length - 1 and the loop reads
                        // again to get the check byte.
                        etx = Array.IndexOf(response, Etx, 0, length);
                    }
                    while (etx < 0 || etx == length - 1);

                    return response;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                throw new DeviceException(ex.Message, ex);
            }
        }

        // Initialize terminal in connection with Moneybox
        // DeviceResult.Code == 0 if ok, -1 if error
        public DeviceResult Initialize()
        {
            // A second call returns 0 without contacting the terminal.
            if (_isInitialized)
            {
                return new DeviceResult(0, "Terminal został już zainicalizowany");
            }

            if (string.IsNullOrEmpty(IpAddress))
            {
                return new DeviceResult(-1, "Brak przypisanego adresu IP do terminala");
            }

            try
            {
                Logger.Info("Initialization of IgenicoCad30");
                // The first status reply decides _isInitialized, so the idle worker starts only if
                // this reply is Ok.
                McxCadResponse response = GetTerminalStatus(false);
                _isInitialized = response.IsOk;

                if (response.TransactionStatus == McxCadTransactionStatus.BatchRequired)
                {
                    Logger.Info("Start BatchSummary");
                    // BatchSummary requires _isInitialized, so if the status was not Ok this
                    // throws and the catch returns -1. Its result replaces response, so the checks
                    // below and the returned code use the batch summary.
                    response = BatchSummary();
                    Logger.Info(string.Format("BatchSummary completed, IsOk='{0}', ErrorMessage='{1}'", response.IsOk, response.ErrorMessage));
                }

                // A transaction left open on the terminal is closed before polling starts.
                if (response.TransactionStatus == McxCadTransactionStatus.WaitTransactionEnd)
                {
                    Logger.Info("Closing transaction");
                    McxCadResponseTransaction transaction = FinalizeTransaction();
                    Logger.Info(string.Format("Closing transaction complated, Result='{0}', ErrorMessage='{1}'", transaction.TransactionResult, transaction.Response));
                }

                if (_isInitialized)
                {
                    _idleCad30Worker.RunWorkerAsync();
                }

                // The code reflects the last response read: 0 if it is Ok, otherwise -1 with the
                // terminal's error text or a generic message.
                var result = response.IsOk ? 0 : -1;
                var message = "Terminal zainicjalizowany";
                if (!response.IsOk)
                {
                    message = !string.IsNullOrEmpty(response.ErrorMessage) ? response.ErrorMessage : "Wystąpił błąd podczas komunikacji z terminalem płatniczym";
                }

                return new DeviceResult(result, message);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return new DeviceResult(-1, ex.Message);
            }
        }

        /// <summary>
        /// XORs all bytes. For the body '2','0',FS,'1' plus ETX: 0x32^0x30 = 0x02, ^0x1C = 0x1E,
        /// ^0x31 = 0x2F, ^0x03 = 0x2C. The frame is therefore 02 32 30 1C 31 03 2C.
        /// </summary>
        private byte GetChecksum(IEnumerable<byte> command)
        {
            byte result = 0x00;
            foreach (byte b in command)
            {
                result ^= b;
            }

            return result;
        }

        private void HandlerIdleCad30Worker(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (!_stopIdle)
                {
                    // While a payment runs, the transaction worker does all the polling, so this
                    // pass loops back without sending a request or sleeping.
                    if (_isInTransaction)
                    {
                        continue;
                    }

                    // Uses the public status call, so an exception here ends the loop for good and
                    // is reported through TransactionException.
                    McxCadResponse response = GetTerminalStatus();
                    if (response.TransactionStatus == McxCadTransactionStatus.BatchRequired)
                    {
                        McxCadResponseBatchSummary batchResponse = BatchSummary();
                        if (batchResponse != null)
                        {
                            WritResponseToLog(batchResponse, "BatchSummary");
                        }
                    }

                    Thread.Sleep(15000);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                if (TransactionException != null)
                {
                    TransactionException(sender, new TransactionExceptionEventArgs(ex));
                }
            }
        }

        /// <summary>
        /// Runs one payment: it sends Begin once the terminal reports CardProcessing, then polls
        /// until the status is not Ok or the terminal reports WaitTransactionEnd. _isInTransaction
        /// is cleared on every exit path.
        /// </summary>
        private void HandlerTransactionCad30Worker(object sender, DoWorkEventArgs e)
        {
            // Set first so the idle worker stops polling while this payment runs.
            _isInTransaction = true;
            bool transactionBeging = false;
            // Holds the last status reported to subscribers, not a batch result. It starts as
            // Unknow, so an Unknow status is never reported first.
            McxCadTransactionStatus batchResponse = McxCadTransactionStatus.Unknow;
            try
            {
                PaymentInfo paymentInfo = e.Argument as PaymentInfo;
                if (paymentInfo == null)
                {
                    throw new ArgumentException("Przekazany argument jest null lub nie jest typem PaymentInfo");
                }

                // Only unpaid products count toward the amount, and the same query is passed to
                // TransactionFinalized.
                IEnumerable<ProductInfo> products = paymentInfo.Products.Where(c => !c.IsPayed);
                decimal amount = products.Sum(c => c.AmountVat);
                // A zero total throws, and the catch reports it through TransactionException.
                if (amount == 0)
                {
                    throw new ArgumentException("Nie można wykonać transakcji na kwotę 0.00 zł");
                }

                McxCadResponse status = GetTerminalStatus();
                WritResponseToLog(status);
                while (_isInTransaction)
                {
                    // Begin is sent once the terminal reports CardProcessing. If its reply is not
                    // Ok, transactionBeging stays false and Begin is sent again on a later pass.
                    if (!transactionBeging && status.IsOk && status.TransactionStatus == McxCadTransactionStatus.CardProcessing)
                    {
                        //Transaction begining
                        Thread thread = Thread.CurrentThread;
                        var numberDecimalSeparator = thread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                        // The amount is sent in minor units. For example, 12.5 formats as "12.50"
                        // in the current culture and becomes "1250" once the separator is removed.
                        string amountString = Math.Round(amount, 2).ToString("F2");
                        if (!amountString.Contains(numberDecimalSeparator))
                        {
                            amountString = string.Format("{0}{1}00", amount, numberDecimalSeparator);
                        }

                        amountString = amountString.Replace(numberDecimalSeparator, string.Empty);
                        // Transaction begin see Igenico Implementation mannual page 37 (2.4.3) Begin - McxCadFunction.Begin
                        List<byte> command = new List<byte> { (byte)'2', (byte)'1', Fs, (byte)'1', Fs, (byte)'1', Fs };
                        foreach (char c in amountString)
                        {
                            command.Add((byte)c);
                        }

                        Logger.Info(string.Format("Rozpoczęcie transakcji płatniczej na kwotę '{0:F2}'", amount));
                        byte[] data = ExecuteIgniecoCommand(command);
                        status = _responseConverter.ToResponseTransactionBegin(data);
                        WritResponseToLog(status);
                        transactionBeging = status.IsOk;
                    }

                    // Status is polled on every pass. A non-Ok status ends the payment without
                    // raising TransactionException.
                    status = GetTerminalStatus();
                    if (!status.IsOk)
                    {
                        WritResponseToLog(status);
                        _isInTransaction = false;
                        break;
                    }

                    // Only changes are reported. batchResponse is updated inside the event
                    // argument, so the same status is not reported twice in a row.
                    if (TransactionStatusChanged != null && batchResponse != status.TransactionStatus)
                    {
                        WritResponseToLog(status);
                        TransactionStatusChanged(this, new TransactionStatusChangedEventArgs(batchResponse = status.TransactionStatus));
                    }

                    if (status.TransactionStatus == McxCadTransactionStatus.WaitTransactionEnd)
                    {
                        McxCadResponseTransaction transactionResponse = FinalizeTransaction();
                        // The event is raised only when there are subscribers. Either way, the
                        // payment ends once the terminal reports WaitTransactionEnd.
                        if (transactionResponse != null && TransactionFinalized != null)
                        {
                            //Transakcja zakończona
                            var transactionDeatil = transactionResponse.ResponseTransactionDetail;
                            // Rejected transactions carry no detail, which is why the detail
                            // fields are checked for null.
                            Logger.Info(string.Format("Transakcja płatnicza zakończona, Status = '{0}', Ticket='{1}', TID='{2}', MID='{3}', AID='{4}'",
                                transactionResponse.TransactionResult,
                                transactionResponse.Ticket,
                                transactionDeatil != null ? (object)transactionDeatil.TerminalId : null,
                                transactionDeatil != null ? transactionDeatil.Mid : null,
                                transactionDeatil != null ? transactionDeatil.Aid : null));
                            TransactionFinalized(sender, new TransactionFinalizedEventArgs(transactionResponse, products));
                        }
                        // Ends the loop after closing, whether or not the event was raised.
                        _isInTransaction = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                _isInTransaction = false;
                if (TransactionException != null)
                {
                    TransactionException(sender, new TransactionExceptionEventArgs(ex));
                }
            }
        }

        /// <summary>
        /// Logs function, response status and transaction status, with addInfo as a tag when it is
        /// given. A null response is ignored.
        /// </summary>
        private void WritResponseToLog(McxCadResponse response, string addInfo = null)
        {
            if (response == null)
            {
                return;
            }

            string info = string.IsNullOrEmpty(addInfo)
                ? string.Format("McxCad30 function={0}, response={1}, tranStatus={2}", response.Function, response.ResponseStatus, response.TransactionStatus)
                : string.Format("McxCad30 {0}, function={1}, response={2}, tranStatus={3}", addInfo, response.Function, response.ResponseStatus, response.TransactionStatus);
            WriteLog(info);
        }
        #endregion
    }
}
