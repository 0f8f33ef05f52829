/*
 * Drives a Tayama card encoder through the reader library. Each card operation opens the COM port,
 * makes sure the card answers to the system password, calls one read or write function and closes
 * the port in a finally block. Every native return code passes through GetLockerResult, where 83
 * and 0 both count as success, and each step's result goes to the log. The reader check behind the
 * password step repeats until it has once returned 83, which _isLockerChecked remembers across
 * calls. Dates go onto the card as decimal digits packed into hex nibbles and are unpacked the
 * same way when a card is read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Helpers;

namespace GardaLia.Devices.Lockers.Tayama
{
    public class TayamaCr01 : Locker
    {
        /// <summary>
        /// The ASCII bytes of this key are the system password that CheckIssueCardPassword checks
        /// cards against and writes onto factory-new cards.
        /// </summary>
        private const string AuthKey = "XXX";
        /// <summary>
        /// Set only when u_CheckReader returns 83; while it is false, every password check first
        /// runs the reader check again.
        /// </summary>
        private bool _isLockerChecked;

        #region interop

        [DllImport("HTESReader.dll", EntryPoint = "u_ComSet")]
        private static extern short u_ComSet(short sComport, Int32 lBaudRate);

        [DllImport("HTESReader.dll", EntryPoint = "u_ComClose")]
        private static extern short u_ComClose(int sComport);

        [DllImport("HTESReader.dll", EntryPoint = "u_CheckReader")]
        private static extern short u_CheckReader(ComData comData);

        /// <summary>
        /// Every call in this class passes mode 0; the byte array carries the password to compare.
        /// </summary>
        [DllImport("HTESReader.dll", EntryPoint = "u_E555_CheckPsw")]
        private static extern short u_E555_CheckPsw(ComData comData, Byte btMode, [Out] byte[] btPs);

        [DllImport("HTESReader.dll", EntryPoint = "u_E555_SetPsw")]
        private static extern short u_E555_SetPsw(ComData comData, byte mode, [Out] byte[] btPsw);

        /// <summary>
        /// Writes a whole CardStructData to the card; the card issue methods and ClearCard differ
        /// only in the struct contents they pass.
        /// </summary>
        [DllImport("HTESReader.dll", EntryPoint = "u_E555_Write24")]
        private static extern short u_E555_Write24(ComData comData, CardStructData btData);

        /// <summary>
        /// [In, Out] makes the marshaller copy the filled ucReturn buffer back into the ComData
        /// passed in, which ReadCard decodes after the call.
        /// </summary>
        [DllImport("HTESReader.dll", EntryPoint = "u_E555_Read24")]
        private static extern short u_E555_Read24([In, Out] ComData comData);

        #endregion

        public TayamaCr01(LockerConfig lockerConfig)
            : base(lockerConfig)
        {
        }
        
        /// <summary>
        /// Writes an initialization card whose hotel bytes are masked with fixed XOR values and
        /// whose address bytes are derived from them, rather than holding a room address.
        /// </summary>
        public override DeviceResult IssueInitCard()
        {
            var deviceResult = new DeviceResult();

            try
            {
                var structData = GetIssueCardStruct(Config.HotelCode);
                structData.CardType = (byte) CardType.InitCard;
                structData.CardID = 0;

                // hotelId is the same array as structData.HotelID, so the address lines below read
                // bytes that were already XORed. Example: hotel code "123" gives HotelID 1,2,3,
                // then 18,39,52, and AreaID = 18 ^ 255 ^ 69 = 168.
                var hotelId = structData.HotelID;
                structData.HotelID[0] = (byte) (hotelId[0] ^ 19);
                structData.HotelID[1] = (byte) (hotelId[1] ^ 37);
                structData.HotelID[2] = (byte) (hotelId[2] ^ 55);

                structData.AreaID = (byte) (hotelId[0] ^ 255 ^ 69);
                structData.FloorID = (byte) (hotelId[1] ^ 255 ^ 104);
                structData.RoomID = (byte) (hotelId[2] ^ 255 ^ 115);

                // Order matters: the port must be open and the card must pass the password step
                // before u_E555_Write24. Any failure returns early, and the finally block still
                // closes the port.
                WriteLog(TayamaLogMessage.TransmissionStart);
                deviceResult = OpenCom();
                if (!deviceResult.IsOk)
                    return deviceResult;

                deviceResult = CheckIssueCardPassword();
                if (!deviceResult.IsOk)
                    return deviceResult;

                // A ComData with only the port number is enough for writes; the card data travels
                // in structData.
                var code = u_E555_Write24(new ComData { sComport = Config.ComPort }, structData);

                deviceResult = GetLockerResult(code, TayamaLogMessage.InitCardIssue);
                return deviceResult;
            }
            catch (Exception e)
            {
                // Exceptions from struct building or the native calls become code -100 carrying
                // the exception message; a null hotel code ends up here through GetHotelId.
                Logger.Error(e.Message, e);
                return new DeviceResult(-100, e.Message);
            }
            finally
            {
                // Runs on every exit path, so CloseCom is called even when OpenCom failed.
                // Reassigning deviceResult here does not change the returned value, which was
                // fixed when return ran. After an exception, the result logged here is the last
                // step's result, not the -100 result.
                WriteLog(deviceResult);
                deviceResult = CloseCom();
                WriteLog(deviceResult);
            }
        }

        public override DeviceResult IssueClockCard(DateTime dateFrom)
        {
            var deviceResult = new DeviceResult();

            try
            {
                var structData = GetIssueCardStruct(Config.HotelCode);
                structData.CardType = (byte) CardType.ClockCard;
                structData.CardID = 0;

                // Only the start fields are filled; EDate, ETime and the room address stay zero
                // for a clock card.
                InsertStartDateInCardStruct(structData, dateFrom);

                WriteLog(TayamaLogMessage.TransmissionStart);
                deviceResult = OpenCom();
                if (!deviceResult.IsOk)
                    return deviceResult;

                deviceResult = CheckIssueCardPassword();
                if (!deviceResult.IsOk)
                    return deviceResult;

                var code = u_E555_Write24(new ComData {sComport = Config.ComPort}, structData);

                var message = string.Format(TayamaLogMessage.IssueClockCard, dateFrom);
                deviceResult = GetLockerResult(code, message);

                return deviceResult;
            }
            catch (Exception e)
            {
                // Besides native failures, an OverflowException from InsertStartDateInCardStruct
                // for a year such as 2100 is caught here.
                Logger.Error(e.Message, e);
                return new DeviceResult(-100, e.Message);
            }
            finally
            {
                WriteLog(deviceResult);
                deviceResult = CloseCom();
                WriteLog(deviceResult);
            }
        }

        public override DeviceResult IssueRoomSettingsCard(CardInfo cardInfo)
        {
            var deviceResult = new DeviceResult();

            try
            {
                var structData = GetIssueCardStruct(Config.HotelCode);
                structData.CardType = (byte) CardType.RoomSettingsCard;
                structData.CardID = 0;

                // A room settings card carries only the address bytes and no dates.
                structData.AreaID = cardInfo.LockerBuilding;
                structData.FloorID = cardInfo.LockerFloor;
                structData.RoomID = cardInfo.LockerRoom;

                WriteLog(TayamaLogMessage.TransmissionStart);
                deviceResult = OpenCom();
                if (!deviceResult.IsOk)
                    return deviceResult;

                deviceResult = CheckIssueCardPassword();
                if (!deviceResult.IsOk)
                    return deviceResult;
                
                var code = u_E555_Write24(new ComData {sComport = Config.ComPort}, structData);

                var message = String.Format(TayamaLogMessage.IssueRoomSettingsCard,
                    cardInfo.LockerBuilding, cardInfo.LockerFloor, cardInfo.LockerRoom);
                deviceResult = GetLockerResult(code, message);

                return deviceResult;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                return new DeviceResult(-100, e.Message);
            }
            finally
            {
                WriteLog(deviceResult);
                deviceResult = CloseCom();
                WriteLog(deviceResult);
            }
        }

        public override DeviceResult IssueFloorCard(CardInfo cardInfo)
        {
            var deviceResult = new DeviceResult();

            try
            {
                var structData = GetIssueCardStruct(Config.HotelCode);
                structData.CardType = (byte) CardType.FloorCard;
                structData.CardID = 0;
                
                InsertStartDateInCardStruct(structData, cardInfo.DateFrom);
                InsertEndDateInCardStruct(structData, cardInfo.DateTo);

                structData.AreaID = cardInfo.LockerBuilding;
                structData.FloorID = cardInfo.LockerFloor;
                // Stores how many floors lie past the first floor, not the last floor itself;
                // ToCardInfo adds it back. Example: floors 2 to 5 give FloorCot 3. RoomID stays 0.
                structData.FloorCot = (byte)(cardInfo.FloorTo - cardInfo.LockerFloor);

                WriteLog(TayamaLogMessage.TransmissionStart);
                deviceResult = OpenCom();
                if (!deviceResult.IsOk)
                    return deviceResult;

                deviceResult = CheckIssueCardPassword();
                if (!deviceResult.IsOk)
                    return deviceResult;

                var code = u_E555_Write24(new ComData {sComport = Config.ComPort}, structData);

                var message = string.Format(TayamaLogMessage.IssueFloorCard, cardInfo.DateFrom, cardInfo.DateTo,
                    structData.AreaID, structData.FloorID, structData.FloorCot);
                deviceResult = GetLockerResult(code, message);

                return deviceResult;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                return new DeviceResult(-100, e.Message);
            }
            finally
            {
                WriteLog(deviceResult);
                deviceResult = CloseCom();
                WriteLog(deviceResult);
            }
        }

        public override DeviceResult IssueGuestCard(CardInfo cardInfo)
        {
            var deviceResult = new DeviceResult();

            try
            {
                var structData = GetIssueCardStruct(Config.HotelCode);
                structData.CardType = (byte) CardType.GuestCard;
                // The only issue method that takes the card number from the caller; the others
                // write 0.
                structData.CardID = (byte) cardInfo.CardId;

                InsertStartDateInCardStruct(structData, cardInfo.DateFrom);
                InsertEndDateInCardStruct(structData, cardInfo.DateTo);

                structData.AreaID = cardInfo.LockerBuilding;
                structData.FloorID = cardInfo.LockerFloor;
                structData.RoomID = cardInfo.LockerRoom;

                WriteLog(TayamaLogMessage.TransmissionStart);
                deviceResult = OpenCom();
                if (!deviceResult.IsOk)
                    return deviceResult;

                deviceResult = CheckIssueCardPassword();
                if (!deviceResult.IsOk)
                    return deviceResult;

                var code = u_E555_Write24(new ComData {sComport = Config.ComPort}, structData);

                var message = string.Format(TayamaLogMessage.IssueGuestCard,
                    cardInfo.LockerBuilding, cardInfo.LockerFloor, cardInfo.LockerRoom,
                    cardInfo.DateFrom, cardInfo.DateTo);
                deviceResult = GetLockerResult(code, message);

                return deviceResult;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                return new DeviceResult(-100, e.Message);
            }
            finally
            {
                WriteLog(deviceResult);
                deviceResult = CloseCom();
                WriteLog(deviceResult);
            }
        }

        public override DeviceResult IssueEmergencyCard(DateTime dateFrom, DateTime dateTo)
        {
            var deviceResult = new DeviceResult();

            try
            {
                var structData = GetIssueCardStruct(Config.HotelCode);
                structData.CardType = (byte) CardType.EmergencyCard;
                structData.CardID = 0;
                
                // No room address is set, so AreaID, FloorID and RoomID stay zero on an emergency
                // card.
                InsertStartDateInCardStruct(structData, dateFrom);
                InsertEndDateInCardStruct(structData, dateTo);

                WriteLog(TayamaLogMessage.TransmissionStart);
                deviceResult = OpenCom();
                if (!deviceResult.IsOk)
                    return deviceResult;

                deviceResult = CheckIssueCardPassword();
                if (!deviceResult.IsOk)
                    return deviceResult;

                var code = u_E555_Write24(new ComData {sComport = Config.ComPort}, structData);

                var message = string.Format(TayamaLogMessage.IssueEmergencyCard, dateFrom, dateTo);
                deviceResult = GetLockerResult(code, message);

                return deviceResult;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                return new DeviceResult(-100, e.Message);
            }
            finally
            {
                WriteLog(deviceResult);
                deviceResult = CloseCom();
                WriteLog(deviceResult);
            }
        }

        public override DeviceResult ReadGuestCard(out CardInfo cardInfo)
        {
            // Delegates to ReadCard and hands out the decoded card only when the result is OK; on
            // failure the caller gets null.
            cardInfo = null;
            CardInfo cardData;
            var deviceResult = ReadCard(out cardData);
            if (!deviceResult.IsOk)
                return deviceResult;

            cardInfo = cardData;

            return deviceResult;
        }

        public override DeviceResult ReadCard(out CardInfo cardInfo)
        {
            var deviceResult = new DeviceResult();
            cardInfo = null;

            try
            {
                WriteLog(TayamaLogMessage.TransmissionStart);
                deviceResult = OpenCom();
                if (!deviceResult.IsOk)
                    return deviceResult;

                // Reading also runs the password step, so a factory-new card placed for reading
                // gets the system password written onto it.
                deviceResult = CheckIssueCardPassword();
                if (!deviceResult.IsOk)
                {
                    WriteLog(deviceResult);
                    return deviceResult;
                }

                // ucReturn must already hold 24 bytes before the call, because the library fills
                // it and ToCardInfo reads up to index 23.
                ComData structBuffer = new ComData { sComport = Config.ComPort, ucReturn=new byte[24] };

                var code = u_E555_Read24(structBuffer);
                deviceResult = GetLockerResult(code, TayamaLogMessage.ReadCard);

                cardInfo = ToCardInfo(structBuffer.ucReturn);

                return deviceResult;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                return new DeviceResult(-100, e.Message);
            }
            finally
            {
                WriteLog(deviceResult);
                deviceResult = CloseCom();
                WriteLog(deviceResult);
            }
        }

        public override DeviceResult ClearCard()
        {
            DeviceResult deviceResult = null;

            try
            {
                // Only the arrays are allocated, and no hotel ID is filled in. Every other field,
                // including CardType, keeps its default of zero, so the write puts zeros
                // throughout.
                var cardStructData = new CardStructData
                {
                    HotelID = new byte[3],
                    SDate = new byte[5],
                    EDate = new byte[5],
                    STime = new byte[2],
                    ETime = new byte[2]
                };

                WriteLog(TayamaLogMessage.TransmissionStart);
                deviceResult = OpenCom();
                if (!deviceResult.IsOk)
                    return deviceResult;

                deviceResult = CheckIssueCardPassword();
                if (!deviceResult.IsOk)
                    return deviceResult;

                var code = u_E555_Write24(new ComData {sComport = Config.ComPort}, cardStructData);
                deviceResult = GetLockerResult(code, TayamaLogMessage.CancelCard);

                return deviceResult;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                return new DeviceResult(-100, e.Message);
            }
            finally
            {
                WriteLog(deviceResult);
                deviceResult = CloseCom();
                WriteLog(deviceResult);
            }
        }

        public override bool Initialize()
        {
           // Nothing is opened here, because each operation opens and closes the port itself; for
           // the same reason Dispose has nothing to release.
           return true;
        }

        #region private

        private DeviceResult OpenCom()
        {
            var comport = Config.ComPort;
            // The port number and baud rate both come from the locker configuration.
            var code = u_ComSet(comport, Config.BaudRate);
            var message = string.Format(TayamaLogMessage.OpenComPort, comport);
            var deviceResult = GetLockerResult(code, message);
            // Logs only on success; a failing result goes back to the caller, whose finally block
            // logs it.
            if (deviceResult.IsOk)
                WriteLog(deviceResult);

            return deviceResult;
        }

        private DeviceResult CloseCom()
        {
            var comport = Config.ComPort;
            // Called from each finally block whether or not the port was opened; its result is
            // only written to the log.
            var code = u_ComClose(comport);
            var message = string.Format(TayamaLogMessage.CloseComPort, comport);
            return GetLockerResult(code, message);
        }

        private DeviceResult CheckLocker()
        {
            var code = u_CheckReader(new ComData {sComport = Config.ComPort });
            // GetLockerResult also maps 83 to 0, so a passing check is both remembered and
            // reported OK. A reader returning 0 gets an OK result but leaves the flag false, so
            // the check repeats on the next operation.
            _isLockerChecked = (code == 83);

            var deviceResult = GetLockerResult(code, string.Format(TayamaLogMessage.InitCardLocker, Config.HotelCode));
            if (!deviceResult.IsOk)
                return deviceResult;
            WriteLog(deviceResult);
            return deviceResult;
        }

        /// <summary>
        /// Has three outcomes. The card may already hold the system password. It may hold the
        /// factory password FF FF FF, which is replaced by the system password and checked again.
        /// Or neither matches, and the failure is returned after both checks and the mismatch text
        /// are logged.
        /// </summary>
        private DeviceResult CheckIssueCardPassword()
        {
            var deviceResult = new DeviceResult();
            // Skipped once the reader check has returned 83; in that case the password check below
            // starts from a new DeviceResult.
            if(!_isLockerChecked)
                deviceResult = CheckLocker();

            if (!deviceResult.IsOk)
                return deviceResult;

            var comdata = new ComData {sComport = Config.ComPort};
            var passwordByteArray = Encoding.ASCII.GetBytes(AuthKey);
            // A copy, so overwriting it below with the factory key leaves the system key bytes
            // used afterwards as they are.
            var passwordData = (byte[])passwordByteArray.Clone();

            var code = u_E555_CheckPsw(comdata, 0, passwordData);
            deviceResult = GetLockerResult(code, TayamaLogMessage.CheckIssueCardPassword);

            if (!deviceResult.IsOk)
            {
                WriteLog(deviceResult);

                // Overwrites the first three bytes of the copy with 0xFF to try the factory
                // password.
                passwordData[0] = 0xFF;
                passwordData[1] = 0xFF;
                passwordData[2] = 0xFF;

                code = u_E555_CheckPsw(comdata, 0x00, passwordData);
                deviceResult = GetLockerResult(code, TayamaLogMessage.CheckIssueOrginCardPassword);

                if (!deviceResult.IsOk)
                {
                    WriteLog(deviceResult);
                    WriteLog(TayamaLogMessage.InvalidCardPassword);
                    // The failure and the mismatch text are already in the log when IgnoreLog is
                    // set on the returned result.
                    deviceResult.IgnoreLog = true;

                    return deviceResult;
                }

                WriteLog(deviceResult);

                // SetPsw and the recheck send the system key.
                passwordData = passwordByteArray;
                code = u_E555_SetPsw(comdata, 0x00, passwordData);
                deviceResult = GetLockerResult(code, TayamaLogMessage.ChangeIssueCardPassword);

                // A failed SetPsw returns here without logging; the caller's finally block writes
                // it.
                if (!deviceResult.IsOk)
                    return deviceResult;

                WriteLog(deviceResult);

                passwordData = passwordByteArray;
                // The caller receives the result of this recheck, so a card that accepted SetPsw
                // but fails the recheck still stops the operation.
                code = u_E555_CheckPsw(comdata, 0x00, passwordData);
                deviceResult = GetLockerResult(code, TayamaLogMessage.CheckIssueCardPassword);

                if (deviceResult.IsOk)
                    WriteLog(deviceResult);
            }
            else
            {
                WriteLog(deviceResult);
            }

            return deviceResult;
        }

        /// <summary>
        /// Allocates each array field at the size the card layout uses and copies in the hotel ID;
        /// the callers then set the card type, card ID, dates and address.
        /// </summary>
        private CardStructData GetIssueCardStruct(String hotelCode)
        {
            var cardStructData = new CardStructData
             {
                 HotelID = new byte[3],
                 SDate = new byte[5],
                 EDate = new byte[5],
                 STime = new byte[2],
                 ETime = new byte[2]
             };

            // GetHotelId always returns three bytes, which matches the length of HotelID.
            var hotelid = GetHotelId(hotelCode);

            for (var i = 0; i < hotelid.Length; i++)
                cardStructData.HotelID[i] = hotelid[i];

            return cardStructData;
        }

        /// <summary>
        /// Reads at most the first three characters, each as one decimal digit; any other character
        /// leaves its byte at 0. Example: "1A3" gives 1,0,3 and "12" gives 1,2,0. An empty code
        /// gives three zeros, and a null code throws.
        /// </summary>
        private byte[] GetHotelId(string hotelCode)
        {
            var hotelId = new byte[3];

            var textId = hotelCode;
            var maxLength = textId.Length > 3 ? 3 : textId.Length;

            for (var i = 0; i < maxLength; i++)
            {
                byte hotelIdPart;
                if(Byte.TryParse(textId[i].ToString(), out hotelIdPart))
                    hotelId[i] = hotelIdPart;
            }

            return hotelId;
        }

        /// <summary>
        /// Folds the native success code 83 into 0, so Code is 0 on success. Example: port 3 and
        /// code 83 give Code 0 and "Otwieranie portu COM3 (u_ComSet)...OK"; code 5 gives the same
        /// text ending "...BŁĄD=5".
        /// </summary>
        private DeviceResult GetLockerResult(int code, string messageToFormat)
        {
            code = (code == 83) ? 0 : code;
            var message = code == 0
                              ? $"{messageToFormat}{"OK"}"
                              : $"{messageToFormat}{"BŁĄD"}={code}";

            return new DeviceResult {Code = code, Message = message};
        }

        /// <summary>
        /// Packs each decimal value as two hex digits of one byte. Example: 2024-12-31 14:05 gives
        /// year 0x24, month 0x12, day 0x31, hour 0x14 and minute 0x05.
        /// </summary>
        private void InsertStartDateInCardStruct(CardStructData structData, DateTime date)
        {
            // Drops the first digit of the four-digit year. A year whose last three digits exceed
            // 99, such as 2100, gives 100, which overflows a byte when parsed as hex on the next
            // line and throws.
            byte year = byte.Parse(date.Date.Year.ToString().Substring(1));
            structData.SDate[0] = byte.Parse(year.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.SDate[1] = byte.Parse(date.Month.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.SDate[2] = byte.Parse(date.Day.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.SDate[3] = byte.Parse(date.Hour.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.SDate[4] = byte.Parse(date.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);

            // STime repeats the hour and minute already held in SDate[3] and SDate[4].
            structData.STime[0] = byte.Parse(date.Hour.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.STime[1] = byte.Parse(date.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);
        }

        private void InsertEndDateInCardStruct(CardStructData structData, DateTime date)
        {
            // Uses the same packing as the start date, into EDate and ETime.
            byte year = byte.Parse(date.Date.Year.ToString().Substring(1));
            structData.EDate[0] = byte.Parse(year.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.EDate[1] = byte.Parse(date.Month.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.EDate[2] = byte.Parse(date.Day.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.EDate[3] = byte.Parse(date.Hour.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.EDate[4] = byte.Parse(date.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);

            structData.ETime[0] = byte.Parse(date.Hour.ToString(), System.Globalization.NumberStyles.HexNumber);
            structData.ETime[1] = byte.Parse(date.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Byte offsets: 0 is the card type; 4 to 7 are building, floor, room and card number; 9 to
        /// 13 are the start date; 14 to 18 are the end date; 23 is the floor count.
        /// </summary>
        private CardInfo ToCardInfo(IList<byte> bufferData)
        {
            // A zero first byte yields a default CardInfo, and no other byte is read.
            if (bufferData[0] == 0)
                return new CardInfo();

            var cardType = (CardType)bufferData[0];
            var cardInfo = new CardInfo(cardType);
            cardInfo.LockerBuilding = bufferData[4];
            cardInfo.LockerFloor = bufferData[5];
            cardInfo.LockerRoom = bufferData[6];
            cardInfo.CardId = bufferData[7];

            cardInfo.DateFrom = ToDate(bufferData[9], bufferData[10], bufferData[11], bufferData[12], bufferData[13]);
            cardInfo.DateTo = ToDate(bufferData[14], bufferData[15], bufferData[16], bufferData[17], bufferData[18]);
            // Reverses the FloorCot subtraction done in IssueFloorCard.
            cardInfo.FloorTo = (byte)(cardInfo.LockerFloor + bufferData[23]);
                                    
            return cardInfo;
        }

        /// <summary>
        /// Unpacks the hex-digit encoding by printing each byte in hex and reading it back as
        /// decimal, so 0x24 becomes 24. The century comes from the first two digits of the current
        /// year. Example: 0x24, 0x12, 0x31, 0x14, 0x05 gives 2024-12-31 14:05 when read in the
        /// 2000s.
        /// </summary>
        private DateTime ToDate(byte year, byte month, byte day, byte hour, byte minute)
        {
            // A zero year, month or day marks an unset date and maps to DateTime.MinValue.
            if(year == 0 || month == 0 || day == 0)
                return DateTime.MinValue;

            var currentYear = DateTime.Now.Year.ToString().Substring(0, 2);
            var dateYear = year.ToString("X");
            var dateYearText = String.Format("{0}{1}", currentYear, dateYear);
            int dateYearInt;
            var dateYearParsed = Int32.TryParse(dateYearText, out dateYearInt);
            if(!dateYearParsed)
                return DateTime.MinValue;

            int dateMonth;
            // A byte containing a hex letter, such as 0x1A, fails to parse and also yields
            // MinValue.
            var dateMonthParsed = Int32.TryParse(month.ToString("X"), out dateMonth);
            if(!dateMonthParsed)
                return DateTime.MinValue;

            int dateDay;
            var dateDayParsed = Int32.TryParse(day.ToString("X"), out dateDay);
            if (!dateDayParsed)
                return DateTime.MinValue;

            int dateHour;
            var dateHourParsed = Int32.TryParse(hour.ToString("X"), out dateHour);
            if (!dateHourParsed)
                return DateTime.MinValue;

            int dateMinute;
            var dateMinuteParsed = Int32.TryParse(minute.ToString("X"), out dateMinute);
            if (!dateMinuteParsed)
                return DateTime.MinValue;

            // Values that parse but are out of range, such as month 0x13, make the constructor
            // throw; ReadCard's catch turns that into code -100.
            return new DateTime(dateYearInt, dateMonth, dateDay, dateHour, dateMinute, 0);
        }

        #endregion
        
        public override void Dispose()
        {
        }
    }
}
