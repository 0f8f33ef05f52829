/*
 * Puts a card dispenser with its locker, a payment terminal reached by IP address and a barcode
 * scanner behind one object. The constructor builds the devices and wires their events, which are
 * re-raised as this class's own events with the device as sender. Card, payment and scan requests
 * pass straight to the matching device. A scanner trigger pull starts a ten-second background
 * watch that raises ScannerTriggerReleased unless a barcode arrives first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using GardaLia.Core.Entities;
using GardaLia.Core.EventArguments;

using GardaLia.Devices.Entities;
using GardaLia.Devices.EventArguments;

namespace GardaLia.Devices
{
    public class SelfCheckInTerminal
    {
        #region Event Handlers for Self check-in
        
        public event EventHandler<DispenserCardReadEventArgs> DispenserCardRead;
        public event EventHandler<EventArgs> DispenserNoCardInStacker;

        public event EventHandler<BarcodeReadEventArgs> ScannerQrCodeRead;
        /// <summary>
        /// Raised from the scan worker's thread, with the scanner as sender, when no barcode
        /// arrives within ten seconds of starting the watch.
        /// </summary>
        public event EventHandler ScannerTriggerReleased;

        public event EventHandler<TransactionStatusChangedEventArgs> TransactionStatusChanged;
        public event EventHandler<TransactionFinalizedEventArgs> TransactionFinalized;
        public event EventHandler<TransactionExceptionEventArgs> TransactionException;

        #endregion

        #region Private Fields
        private readonly DispenserCrt571 _dispenser;
        private readonly McxCad30 _mcxCad30;
        private readonly Locker _locker;

        private readonly BackgroundWorker _scannerWorker = new BackgroundWorker();
        private readonly MotorolaDs4208 _scanner = new MotorolaDs4208();
        
        /// <summary>
        /// Set by PullTrigger, cleared by the BarcodeRead handler and polled by the scan worker.
        /// </summary>
        private bool _isScannerReading;
        #endregion

        #region Class Create/Destroy
        
        /// <summary>
        /// A port of 0 still creates the dispenser and hooks its events but skips its Initialize
        /// call; the payment device is initialized in every case.
        /// </summary>
        public SelfCheckInTerminal(int dispenserComPort, string mcxIpAddress)
        {
            // Built first because the dispenser takes the locker.
            _locker = LockerFactory.GetLocker();
            _dispenser = new DispenserCrt571(_locker, dispenserComPort);
            _mcxCad30 = new McxCad30(mcxIpAddress);
            _mcxCad30.Initialize();
            _scanner   = new MotorolaDs4208();
            if (dispenserComPort != 0)
            {
                _dispenser.Initialize();
            }
            InitializeEventHandlers();
        }

        public DispenserCardStatus GetDispenserCardStatus()
        {
            return _dispenser != null ? _dispenser.GetDispenserCardStatus() : new DispenserCardStatus();
        }

        /// <summary>
        /// Reads and writes the dispenser's SuspendRead as it is.
        /// </summary>
        public bool EnahleCardReading
        {
            get { return _dispenser.SuspendRead; }
            set { _dispenser.SuspendRead = value;}
        }
        #endregion

        #region Private Methods
        private void InitializeEventHandlers()
        {
            // Each forwarder passes the device's sender on and drops the event when nothing is
            // subscribed.
            _dispenser.CardRead += (sender, e) =>
            {
                if (DispenserCardRead != null)
                {
                    DispenserCardRead(sender, e);
                }
            };

            _dispenser.NoCardInStacker += (sender, e) =>
            {
                if (DispenserNoCardInStacker != null)
                {
                    DispenserNoCardInStacker(sender, e);
                }
            };

            _scanner.BarcodeRead += (sender, e) =>
            {
                // Cleared before forwarding so the waiting worker returns at its next check
                // instead of reporting a released trigger.
                _isScannerReading = false;
                if (ScannerQrCodeRead != null)
                {
                    ScannerQrCodeRead(sender, e);
                }
            };

            _scannerWorker.DoWork += HandlerScannerWorker;

            _mcxCad30.TransactionException += HandlerTransactionException;
            _mcxCad30.TransactionFinalized += HandlerTransactionFinalized;
            _mcxCad30.TransactionStatusChanged += HandlerTransactionStatusChanged;
        }

        private void HandlerTransactionStatusChanged(object sender, TransactionStatusChangedEventArgs e)
        {
            if (TransactionStatusChanged != null)
            {
                TransactionStatusChanged(sender, e);
            }
        }

        private void HandlerTransactionFinalized(object sender, TransactionFinalizedEventArgs e)
        {
            if (TransactionFinalized != null)
            {
                TransactionFinalized(sender, e);
            }
        }

        private void HandlerTransactionException(object sender, TransactionExceptionEventArgs e)
        {
            if (TransactionException != null)
            {
                TransactionException(sender, e);
            }
        }

        public void BeginTransaction(PaymentInfo paymentInfo)
        {
            _mcxCad30.BeginTransaction(paymentInfo);
        }

        public void PullTrigger()
        {
            // Set before starting the worker, or the worker would see false and return at once.
            _isScannerReading = true;
            // RunWorkerAsync throws if the worker is still busy, so a second pull within ten
            // seconds of the last one keeps the timeout already running.
            if (!_scannerWorker.IsBusy)
            {
                _scannerWorker.RunWorkerAsync();
            }
            _scanner.PullTrigger();
        }

        public void EjectCardToGate()
        {
            _dispenser.EjectCardToGate();
        }

        public void EjectCardToBin()
        {
            _dispenser.EjectCardToBin();
        }

        /// <summary>
        /// Returns whatever the dispenser's IssueCard reports.
        /// </summary>
        public bool IssueGuestCard(CardInfo bookingInfo)
        {
            bool cardIssued = _dispenser.IssueCard(bookingInfo);
            return cardIssued;
        }

        public void CheckOutGuest(BookingInfo bookingInfo)
        {
        }

        /// <summary>
        /// Spins on the flag without sleeping: a barcode at 3 seconds ends it then, silently; with
        /// no barcode, it leaves the loop at 10 seconds and raises ScannerTriggerReleased.
        /// </summary>
        private void HandlerScannerWorker(object sender, DoWorkEventArgs e)
        {
            var timer = new Stopwatch();
            timer.Start();
            // Seconds is only the seconds part of Elapsed, but the loop ends at 10, well before it
            // would wrap at 60.
            while (timer.Elapsed.Seconds < 10)
            {
                if (!_isScannerReading)
                {
                    return;
                }
            }
            if (ScannerTriggerReleased != null)
            {
                ScannerTriggerReleased(_scanner, new EventArgs());
            }
        }
        #endregion
    }
}
