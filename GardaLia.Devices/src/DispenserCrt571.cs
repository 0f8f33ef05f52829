/*
 * Drives a card dispenser on a serial port through native calls into CRT_571.dll, and works with a
 * Locker that reads and encodes guest cards. Initialize starts the Locker, opens the port, sends a
 * first command, enables card intake and starts a BackgroundWorker. That worker polls the
 * dispenser about every half second while IsInitialized is true, and raises CardRead when a card
 * sits at the issue position. IssueCard and the eject methods pause the polling through
 * SuspendRead, which is changed only under _lockerObject. Dispose closes the port and clears
 * IsInitialized, which ends the worker loop.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using GardaLia.Core.Entities;
using GardaLia.Devices.Entities;
using GardaLia.Devices.EventArguments;
using GardaLia.Devices.Exceptions;
using GardaLia.Devices.Enums;

namespace GardaLia.Devices
{
    public class DispenserCrt571 : Device
    {
        /// <summary>
        /// Raised on the BackgroundWorker's thread-pool thread, not on the thread that called
        /// Initialize.
        /// </summary>
        public event EventHandler<DispenserCardReadEventArgs> CardRead;
        /// <summary>
        /// Raised by IssueCard whenever no card was encoded, including when the first move out of
        /// the stacker fails.
        /// </summary>
        public event EventHandler<EventArgs> NoCardInStacker;

        readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();

        private readonly Locker _locker;
        /// <summary>
        /// Held for a whole poll pass, sleep included, so a SuspendReadCard call waits until any
        /// running pass has finished.
        /// </summary>
        private readonly object _lockerObject = new object();

        /// <summary>
        /// Zero means no port is open; Dispose relies on this.
        /// </summary>
        private uint _deviceHandle;
        /// <summary>
        /// Turned into a port name by Initialize, for example 3 becomes "COM3".
        /// </summary>
        private readonly int _portCom;

        [DllImport("CRT_571.dll", EntryPoint = "CommOpen")]
        private static extern UInt32 CommOpen(String port);

        [DllImport("CRT_571.dll", EntryPoint = "CommClose")]
        private static extern int CommClose(UInt32 comHandle);

        /// <summary>
        /// Every call in this class sends address 0 with an empty 1024-byte buffer and a data
        /// length of 0, and gets the reply type and three status bytes back through the ref
        /// arguments.
        /// </summary>
        [DllImport("CRT_571.dll", EntryPoint = "ExecuteCommand")]
        private static extern int ExecuteCommand(UInt32 comHandle, Byte txAddr,
            Byte txCmCode, Byte txPmCode, UInt16 txDataLen, byte[] txData,
            ref Byte rxReplyType, ref Byte rxStCode0,
            ref Byte rxStCode1, ref Byte rxStCode2, ref UInt16 rxDataLen,
            byte[] rxData);

        /// <summary>
        /// True from construction until Initialize clears it; while it is set, the worker skips the
        /// status query and the card read.
        /// </summary>
        public bool SuspendRead { get; set; }
        public bool IsInitialized { get; private set; }

        public DispenserCrt571(Locker locker, int portCom)
        {
            SuspendRead = true;

            _locker = locker;
            _portCom = portCom;

            _backgroundWorker.DoWork += HandlerDispenserReadCardStatus;
        }

        void HandlerDispenserReadCardStatus(object sender, DoWorkEventArgs e)
        {
            // The only exit is IsInitialized turning false, which Dispose does.
            while (IsInitialized)
            {
                lock (_lockerObject)
                {
                    // The continue leaves the lock block, so SuspendReadCard can take the lock
                    // between passes.
                    if (SuspendRead)
                        continue;
                    Thread.Sleep(500);
                    var dispenserCardStatus = GetDispenserCardStatus();
                    // Only the issue position triggers a read, and a card is not read at all while
                    // CardRead has no handlers.
                    if (dispenserCardStatus.PositionStatus == DispenserCardPosition.CardInIssuePostion
                        && CardRead != null)
                    {
                        CardInfo cardInfo;
                        var result = _locker.ReadGuestCard(out cardInfo);
                        var lockerStatus = result.IsOk ? LockerStatus.IsOk : LockerStatus.InvalidCard;

                        // Handlers always get a CardInfo; a failed read yields one with
                        // CardType.Unknow.
                        if (cardInfo == null)
                        {
                            cardInfo = new CardInfo(Core.Enums.CardType.Unknow);
                        }
                        CardRead(this, new DispenserCardReadEventArgs(cardInfo, lockerStatus));
                        // After a good read polling stays off, so the same card is not read again.
                        // It is resumed by IssueCard or by a public eject method. Monitor locks
                        // are re-entrant, so SuspendReadCard does not deadlock here.
                        if (result.IsOk)
                            SuspendReadCard(true);
                    }
                }
            }
        }

        //card in disable
        public void DisableCardIn()
        {
            Byte rxReplyType, rxStCode0, rxStCode1, rxStCode2;
            UInt16 txDataLen, rxDataLen;
            var txData = new byte[1024];
            var rxData = new byte[1024];
            const Byte txAddr = 0;

            var txCmCode = 0x33;//51
            // Same command code as EnableCardIn; only this parameter byte differs (0x31 here, 0x30
            // there). The return value is ignored.
            var txPmCode = 0x31;//49
            rxStCode2 = rxStCode1 = rxStCode0 = 0;
            rxDataLen = txDataLen = 0;
            rxReplyType = 0;
            ExecuteCommand(_deviceHandle, txAddr, (byte)txCmCode, (byte)txPmCode, txDataLen, txData, ref rxReplyType, ref rxStCode0, ref rxStCode1, ref rxStCode2, ref rxDataLen, rxData);
        }

        //card in enable
        public void EnableCardIn()
        {
            // Does nothing before Initialize has set IsInitialized.
            if (!IsInitialized)
                return;

            Byte rxReplyType, rxStCode0, rxStCode1, rxStCode2;
            UInt16 txDataLen, rxDataLen;
            var txData = new byte[1024];
            var rxData = new byte[1024];
            const Byte txAddr = 0;

            var txCmCode = 0x33; //51
            var txPmCode = 0x30;// 48
            rxStCode2 = rxStCode1 = rxStCode0 = 0;
            rxDataLen = txDataLen = 0;
            rxReplyType = 0;
            ExecuteCommand(_deviceHandle, txAddr, (byte)txCmCode, (byte)txPmCode, txDataLen, txData, ref rxReplyType, ref rxStCode0, ref rxStCode1, ref rxStCode2, ref rxDataLen, rxData);
        }

        /// <summary>
        /// Each pass moves a card out of the stacker, samples the stacker, and asks the Locker to
        /// encode it. A card that fails encoding goes to the bin and the loop tries again. Example:
        /// on pass 1 the stacker still has cards and encoding fails, so the card is binned. On pass
        /// 2 the stacker reports NoCards and encoding fails again, so that card is binned, the loop
        /// ends, NoCardInStacker fires, and the method returns false.
        /// </summary>
        public bool IssueCard(CardInfo cardInfo)
        {
            if (!IsInitialized)
                return false;

            SuspendReadCard(true);
            DeviceResult deviceResult = null;
            var isCardInStacker = false;
            do
            {
                // If the very first move fails, deviceResult stays null, and the card counts as
                // not issued.
                if (!EjectCardToIssueDevice())
                    break;

                var dispenserCardStatus = GetDispenserCardStatus();
                // Stacker state is sampled before encoding; once the stacker reports
                // NoCards, this pass is the last even if encoding fails.
                if (dispenserCardStatus != null
                    && dispenserCardStatus.StackerStatus == DispenserCardStacker.NoCards)
                {
                    isCardInStacker = true;
                }
                Thread.Sleep(500);
            
                deviceResult = _locker.IssueGuestCard(cardInfo);

                if (deviceResult.IsOk)
                    break;

                // If card fail to issue then move it to bin
                EjectCardToBin(false);

                Thread.Sleep(500);
            } while (!isCardInStacker);

            // deviceResult is null when the loop stopped before any encoding attempt.
            var isIssued = deviceResult != null && deviceResult.IsOk;
            if (!isIssued)
            {
                if (NoCardInStacker != null)
                    NoCardInStacker(this, new EventArgs());
            }
            else
            {
                // Passes false because polling is already suspended here; it is resumed just
                // below.
                EjectCardToGate(false);
            }
            // Polling resumes whether or not the card was issued.
            SuspendReadCard(false);
            return isIssued;
        }

        /// <summary>
        /// The public overloads suspend polling around the command and resume it afterwards.
        /// </summary>
        public void EjectCardToGate()
        {
            EjectCardToGate(true);
        }
        public void EjectCardToBin()
        {
            EjectCardToBin(true);
        }
        /// <summary>
        /// IssueCard passes false because it already holds polling suspended. Unlike the gate
        /// variant, this one does not check IsInitialized.
        /// </summary>
        private void EjectCardToBin(bool suspendReadCard)
        {
            if (suspendReadCard)
                SuspendReadCard(true);

            Byte rxReplyType, rxStCode0, rxStCode1, rxStCode2;
            UInt16 txDataLen, rxDataLen;
            var txData = new byte[1024];
            var rxData = new byte[1024];
            const Byte txAddr = 0;

            var txCmCode = 0x32; //50;
            var txPmCode = 0x33; //51;
            rxStCode2 = rxStCode1 = rxStCode0 = 0;
            rxDataLen = txDataLen = 0;
            rxReplyType = 0;
            ExecuteCommand(_deviceHandle, txAddr, (byte)txCmCode, (byte)txPmCode, txDataLen, txData,
                ref rxReplyType, ref rxStCode0, ref rxStCode1, ref rxStCode2, ref rxDataLen, rxData);

            if (suspendReadCard)
                SuspendReadCard(false);
        }

        private void EjectCardToGate(bool suspendReadCard)
        {
            if (!IsInitialized)
                return;
            if (suspendReadCard)
                SuspendReadCard(true);
            Byte rxReplyType, rxStCode0, rxStCode1, rxStCode2;
            var rxDataLen = (UInt16)0;
            var rxData = new byte[1024];

            var txData = new byte[1024];
            const byte txAddr = 0;
            var txDataLen = (UInt16)0;

            const byte txCmCode = 0x32;//50;
            // 48 is 0x30. The three eject commands share code 0x32 and differ only by parameter:
            // 0x30 gate, 0x32 issue, 0x33 bin.
            const byte txPmCode = 48;//0;
            rxStCode2 = rxStCode1 = rxStCode0 = 0;
            rxReplyType = 0;
            ExecuteCommand(_deviceHandle, txAddr, txCmCode, txPmCode, txDataLen, txData,
                ref rxReplyType, ref rxStCode0, ref rxStCode1, ref rxStCode2, ref rxDataLen, rxData);
            if (suspendReadCard)
                SuspendReadCard(false);
        }

        /// <summary>
        /// A second call returns at once. The Locker is initialized before the port is opened, so
        /// it stays initialized if opening or the first command fails.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
                return;

            _locker.Initialize();
            var comName = string.Format("COM{0}", _portCom);
            _deviceHandle = CommOpen(comName);
            // CommOpen returns 0 when the port cannot be opened.
            if (_deviceHandle == 0)
                throw new DeviceException("Invalid port number (COM)...");

            byte rxReplyType, rxStCode0, rxStCode1, rxStCode2;
            UInt16 txDataLen, rxDataLen;
            var rxData = new byte[1024];
            var txData = new byte[1024];
            const byte txAddr = 0;

            var txCmCode = 0x30;//48
            var txPmCode = 0x31;// 49
            rxStCode2 = rxStCode1 = rxStCode0 = 0;
            rxDataLen = txDataLen = 0;
            rxReplyType = 0;
            var executeCommandResult = ExecuteCommand(_deviceHandle, txAddr, (byte)txCmCode, (byte)txPmCode, txDataLen, txData,
                ref rxReplyType, ref rxStCode0, ref rxStCode1, ref rxStCode2, ref rxDataLen, rxData);
            if (executeCommandResult != 0)
            {
                CommClose(_deviceHandle);
                throw new DeviceException("Communication failed...");
            }
            // Must precede EnableCardIn, which otherwise returns early, and RunWorkerAsync, whose
            // loop otherwise exits at once.
            IsInitialized = true;
            EnableCardIn();
            // Polling is enabled before the worker starts, not by the worker, so a suspension
            // asked for once Initialize has returned is not undone when the worker gets going.
            SuspendRead = false;
            _backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Before Initialize this returns Unknow for bin, stacker and position.
        /// </summary>
        public DispenserCardStatus GetDispenserCardStatus()
        {
            if (!IsInitialized)
                return new DispenserCardStatus(DispenserCardBin.Unknow, DispenserCardStacker.Unknow, DispenserCardPosition.Unknow);

            Byte rxReplyType, rxStCode0, rxStCode1, rxStCode2;
            UInt16 txDataLen, rxDataLen;
            var txData = new byte[1024];
            var rxData = new byte[1024];
            const Byte txAddr = 0;

            var txCmCode = 0x31;//49;
            var txPmCode = 0x30; //48
            rxStCode2 = rxStCode1 = rxStCode0 = 0;
            rxDataLen = txDataLen = 0;
            rxReplyType = 0;
            var dispenserCardStatus = new DispenserCardStatus();
            ExecuteCommand(_deviceHandle, txAddr, (byte)txCmCode, (byte)txPmCode, txDataLen, txData,
                ref rxReplyType, ref rxStCode0, ref rxStCode1, ref rxStCode2, ref rxDataLen, rxData);
            // Only the reply type is checked, not the return value of ExecuteCommand. Any reply
            // type other than 0x50 yields the parameterless DispenserCardStatus.
            if (rxReplyType != 0x50)
            {
                return dispenserCardStatus;
            }

            // Each status byte is read as an ASCII digit, for example 0x32 becomes '2', then 2,
            // then (DispenserCardPosition)2. A non-digit byte makes int.Parse throw
            // FormatException.
            int positionStatus = int.Parse(((char)rxStCode0).ToString(CultureInfo.InvariantCulture));
            int stackerStatus = int.Parse(((char)rxStCode1).ToString(CultureInfo.InvariantCulture));
            int binStatus = int.Parse(((char)rxStCode2).ToString(CultureInfo.InvariantCulture));

            return new DispenserCardStatus((DispenserCardBin)binStatus,
                (DispenserCardStacker)stackerStatus,
                (DispenserCardPosition)positionStatus);
        }

        private bool EjectCardToIssueDevice()
        {
            Byte rxReplyType, rxStCode0, rxStCode1, rxStCode2;
            UInt16 txDataLen, rxDataLen;
            var txData = new byte[1024];
            var rxData = new byte[1024];
            const Byte txAddr = 0;

            var txCmCode = 50;
            var txPmCode = 50;
            rxStCode2 = rxStCode1 = rxStCode0 = 0;
            rxDataLen = txDataLen = 0;
            rxReplyType = 0;

            var executeCommandResult = ExecuteCommand(_deviceHandle, txAddr, (byte)txCmCode, (byte)txPmCode, txDataLen, txData,
                ref rxReplyType, ref rxStCode0, ref rxStCode1, ref rxStCode2, ref rxDataLen, rxData);
            return executeCommandResult == 0; // 0 - is succeed, none zero is fail
        }

        /// <summary>
        /// Does nothing if no port is open. Clearing IsInitialized lets the worker finish its
        /// current pass and then leave its loop. The Locker is not disposed here.
        /// </summary>
        public override void Dispose()
        {
            if (_deviceHandle == 0)
            {
                return;
            }
            CommClose(_deviceHandle);
            _deviceHandle = 0;
            IsInitialized = false;
        }

        /// <summary>
        /// Takes the same lock as the worker, so the change waits for a running poll pass to end.
        /// </summary>
        private void SuspendReadCard(bool isSuspend)
        {
            lock (_lockerObject)
            {
                SuspendRead = isSuspend;
            }
        }
    }
}
