using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Core.QrCodeSenderProviders;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Exceptions;

namespace GardaLia.Devices.Lockers
{
    /// <summary>
    /// Obsługa czytnika LOB Mifare wyposażonego w bibliotekę ICDLL.dll.
    /// </summary>
    public class LobMifare : Locker
    {
        /// <summary>
        /// Nazwa rozszerzonej biblioteki do obsługi czytnika LOB Mifare.
        /// </summary>
        private const string DllFileNameExt = "IccDllExt.dll";

        /// <summary>
        /// Nazwa biblioteki do obsługi czytnika LOB Mifare.
        /// </summary>
        private const string DllFileName = "ICDLL.dll";

        /// <summary>
        /// Obiekt służący do komunikacji z czytnikiem LOB Mifare podczas inicjalizacji czytnika.
        /// </summary>
        private readonly SerialPort _serialPort;

        /// <summary>
        /// Zmienna przechowująca informację czy czytnik został zainicjalizowany (nie dotyczy czytnika LOB Mifare - zainicjalizowany w systemie Hotel 2001).
        /// </summary>
        private static bool _isInitialized;

        /// <summary>
        /// Funkcja służąca do otwarcia portu COM.
        /// </summary>
        /// <param name="comNumber">Numer portu COM PC (1-16).</param>
        /// <returns>Wynik otwarcia portu (0=ok; 14=brak połączenia z czytnikiem; >14=błąd).</returns>
        [DllImport(DllFileName, EntryPoint = "OpenPort", CallingConvention = CallingConvention.StdCall)]
        private static extern byte OpenPort(byte comNumber);

        /// <summary>
        /// Funkcja służąca do zamknięcia portu COM.
        /// </summary>
        [DllImport(DllFileName, EntryPoint = "ClosePort", CallingConvention = CallingConvention.StdCall)]
        private static extern void ClosePort();

        /// <summary>
        /// Funkcja służąca do wydania informacji dźwiękowej - pojedynczy sygnał (200 ms).
        /// </summary>
        [DllImport(DllFileName, EntryPoint = "_beep", CallingConvention = CallingConvention.StdCall)]
        private static extern void Beep();

        /// <summary>
        /// Funkcja rozszerzona (Hotel2001) służąca do odczytu karty.
        /// </summary>
        /// <param name="buildingNumber">Nunmer budynku (0..999).</param>
        /// <param name="floorNumber">Nunmer piętra (0..999).</param>
        /// <param name="roomNumber">Nunmer pokoju (0..999).</param>
        /// <param name="dateFrom">Data/Czas od - w postaci [YY-MM-DD-HH-MM] (np. 111113  0800 (13 listopad 2011  8:00).</param>
        /// <param name="dateTo">Data/Czas do - w postaci [YY-MM-DD-HH-MM] (np. 111113  0900 (13 listopad 2011  9:00)..</param>
        /// <param name="returnValue">Wartość zwracana przez funkcję.</param>
        /// <returns>ID karty (8 bajtów).</returns>
        [DllImport(DllFileNameExt, EntryPoint = "ReadCardEx", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern long ReadCardExt([In]ref int buildingNo, [In]ref int floorNo,
                                               [In]ref int roomNo, [In]ref uint dateFrom, [In]ref uint dateTo,
                                               [In]ref byte returnValue);

        /// <summary>
        /// Funkcja służąca do anulowania karty.
        /// </summary>
        [DllImport(DllFileName, EntryPoint = "CancelCard", CallingConvention = CallingConvention.StdCall)]
        private static extern byte Cancel();

        /// <summary>
        /// Funkcja służąca do programowania karty. Na potrzeby tej implementacji obsługiwany jest tylko typ karty Guest (cardInfo[8]=2 (Guest)).
        /// </summary>
        /// <param name="cardInfo">Tablica zawierająca dane programowanej karty.</param>
        /// <param name="duplicate">Karta oryginalna / Duplikat (0 - oryginalna; 1 - duplikat).</param>
        /// <returns></returns>
        [DllImport(DllFileName, EntryPoint = "IssueCard", CallingConvention = CallingConvention.StdCall)]
        private static extern int IssueCard(byte[] cardInfo, int duplicate);

        private readonly SmtpQrCodeEaSendMailProvider _smtpSender = new SmtpQrCodeEaSendMailProvider();

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="lockerConfig">Konfiguracja czytnika.</param>
        public LobMifare(LockerConfig lockerConfig)
            : base(lockerConfig)
        {
            // This port is used only by Initialize; card issue, read and clear go through the
            // native library's own OpenPort/ClosePort.
            _serialPort = new SerialPort(string.Format("COM{0}", lockerConfig.ComPort));
        }

        /// <summary>
        /// Metoda służąca do programowania karty gościa.
        /// Na potrzeby implementacji zmienianych jest tylko trzy pierwsze pola informacji o karcie (Building, Floor, Room) oraz daty od/do (DateFrom/DateTo).
        /// </summary>
        /// <param name="cardInfo">Informacje o programowanej karcie.</param>
        /// <returns>Wynik programowania karty.</returns>
        public override DeviceResult IssueGuestCard(CardInfo cardInfo)
        {
            DeviceResult result;

            try
            {   
                // The native port is opened per call and closed in the finally block, so every
                // early return below still closes it.
                byte ret = OpenPort(Config.ComPort);

                if (ret != 0)
                {
                    Logger.Info(string.Format("Lob [Mifare] - błąd otwarcia portu COM{0}, Kod błędu='{1}'", Config.ComPort, ret));

                    return new DeviceResult(ret, "There was an error opening port com");
                }

                // obliczanie daty od - data bieżąca - 30 minut
                DateTime useFrom = DateTime.Now;
                // The start of the window is backdated 30 minutes, so a card issued now is valid
                // at once even if the lock clock runs slightly ahead.
                DateTime cardFrom = useFrom.AddMinutes(-30);

                // Builds 9 digits of building/floor/room (each zero-padded to 3) plus two 10-digit
                // yyMMddHHmm stamps, 29 chars in all; e.g. 1, 2, 15 gives "001002015" followed by
                // the two dates.
                string data = string.Format("{0:000}{1:000}{2:000}{3}{4}",
                                      cardInfo.LockerBuilding, cardInfo.LockerFloor, cardInfo.LockerRoom,
                                      cardFrom.ToString("yyMMddHHmm"),
                                      cardInfo.DateTo.AddMinutes(30).ToString("yyMMddHHmm"));

                
                Logger.Info(string.Format("Lob [Mifare] - zapis danych '{0}'", data));

                byte[] buffer = Encoding.ASCII.GetBytes(data);
                // Length-prefixed buffer: byte 0 holds the text length (29 for well-formed input),
                // followed by the ASCII bytes.
                byte[] cardInfoData = new byte[buffer.Length + 1];

                cardInfoData[0] = (byte) buffer.Length;

                for (int i = 1; i <= buffer.Length; i++)
                {
                    cardInfoData[i] = buffer[i - 1];
                }

                // zapis karty
                int issue = IssueCard(cardInfoData, cardInfo.IsDuplicate ? 1 : 0);

                if (issue != 0)
                {
                    Logger.Info(string.Format("Wystąpił błąd podczas programowania karty gościa, Kod błędu='{0}'", issue));

                    return new DeviceResult(issue, "Wystąpił błąd podczas programowania karty gościa");
                }

                CardInfo readCardInfo;

                // The port is still open here, so the read is told not to open or close it again;
                // the finally block below closes it.
                DeviceResult deviceReadCardInfo = ReadCard(out readCardInfo, false);

                if (!deviceReadCardInfo.IsOk)
                {
                    return deviceReadCardInfo;
                }

                // The card id is only known after reading back the freshly written card, so it is
                // copied onto the caller's object.
                cardInfo.CardId = readCardInfo.CardId;

                result = new DeviceResult();
            }
            catch (Exception exception)
            {
                string message =
                    string.Format("Błąd wystawienia karty gościa: Message={0}, StackTrace={1}, Building={2}, Floor={3}, Room={4}, DateFrom={5}, DateTo={6}",
                                    exception.Message,
                                    exception.StackTrace,
                                    cardInfo.LockerBuilding,
                                    cardInfo.LockerFloor,
                                    cardInfo.LockerRoom,
                                    cardInfo.DateFrom,
                                    cardInfo.DateTo);

                Logger.Error(message);

                // The caller sees DeviceException, with the original kept as the inner exception.
                throw new DeviceException("Wystąpił błąd podczas programowania karty gościa", exception);
            }
            finally
            {
                ClosePort(); 
            }

            return result;
        }

        /// <summary>
        /// Metoda służąca do odczytu karty gościa.
        /// </summary>
        /// <param name="bookingInfo">Informacje o rezerwacji.</param>
        /// <returns>Wynik odczytu karty.</returns>
        public override DeviceResult ReadGuestCard(out CardInfo bookingInfo)
        {
            return ReadCard(out bookingInfo);
        }

        /// <summary>
        /// Metoda służąca do odczytu karty.
        /// </summary>
        /// <param name="cardInfo">Informacje o odczytywanej karcie.</param>
        /// <returns>Wynik odczytu karty.</returns>
        public override DeviceResult ReadCard(out CardInfo cardInfo)
        {
            return ReadCard(out cardInfo, true);
        }

        /// <summary>
        /// Metoda służąca do czyszczenia danych z karty.
        /// </summary>
        /// <returns>Wynik czyszczenia karty.</returns>
        public override DeviceResult ClearCard()
        {
            try
            {
                // The open result is not checked here; a failed open shows up through Cancel's
                // return code.
                OpenPort(Config.ComPort);
                var result = Cancel();

                return result == 0 ? new DeviceResult() : new DeviceResult(result, "Wystąpił błąd podczas usuwania danych z karty");
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message, exception);

                throw new DeviceException("Wystąpił błąd podczas czyszczenia karty gościa");
            }
            finally
            {
                ClosePort();
            }
        }

        /// <summary>
        /// Metoda służąca do programowania karty inicjalizacyjnej. Informacja jest pobierana z ustawień konfiguracyjnych czytnika.
        /// </summary>
        /// <returns>Wynik programowania karty.</returns>
        public override DeviceResult IssueInitCard()
        {
            throw new NotImplementedException("Biblioteka ICDLL.dll nie obsłguję programowania kart inicjalizacyjnych");
        }

        /// <summary>
        /// Metoda służąca do programowania karty czasu. Informacja jest pobierana z ustawień konfiguracyjnych czytnika.
        /// </summary>
        /// <returns>Wynik programowania karty czasu.</returns>
        public override DeviceResult IssueClockCard(DateTime dateFrom)
        {
            throw new NotImplementedException("Biblioteka ICDLL.dll nie obsłguję programowania kart czasu");
        }

        /// <summary>
        /// Metoda służąca do programowania karty ustawień pokoju.
        /// </summary>
        /// <returns>Wynik programowania karty.</returns>
        public override DeviceResult IssueRoomSettingsCard(CardInfo cardInfo)
        {
            throw new NotImplementedException("Biblioteka ICDLL.dll nie obsłguję programowania kart ustawienia pokoju");
        }

        /// <summary>
        /// Metoda służąca do programowania karty sprzątaczek.
        /// </summary>
        /// <returns>Wynik programowania karty.</returns>
        public override DeviceResult IssueFloorCard(CardInfo cardInfo)
        {
            throw new NotImplementedException("Biblioteka ICDLL.dll nie obsłguję programowania kart sprzątaczek");
        }

        /// <summary>
        /// Metoda służąca do programowania karty dostępu awaryjnego.
        /// </summary>
        /// <returns>Wynik programowania karty.</returns>
        public override DeviceResult IssueEmergencyCard(DateTime dateFrom, DateTime dateTo)
        {
            throw new NotImplementedException("Biblioteka ICDLL.dll nie obsłguję programowania kart dostępu awaryjnego");
        }

        /// <summary>
        /// Metoda służąca do wywołania metody Dispose na obikecie portu szeregowego. 
        /// </summary>
        public override void Dispose()
        {
            if (_serialPort != null && _serialPort.IsOpen)
            {
                _serialPort.Close();
            }
        }

        /// <summary>
        /// Metoda służąca do zainicjalizowania czytnika LOB Mifare (dotyczy tylko machin Hotel2001).
        /// </summary>
        /// <returns>Informacja czy udało się zainicjalizować czytnik - 'true' - udało się; 'false' - nie udało się.</returns>
        public override bool Initialize()
        {
            // w systemie hotel czytnik jest inicjalizowany po stronie systemu hotelowego - ponowna inicjaliacja powoduje blokowanie działania systemu hotelowego
            if (_isInitialized)
            {
                return true;
            }

            try
            {
                // With 300 ms timeouts, a silent reader makes Read throw TimeoutException, which
                // is caught below and turns into false.
                _serialPort.WriteTimeout = 300;
                _serialPort.ReadTimeout = 300;

                _serialPort.Open();

                // =============   Start of initiate command (all slots 0xFF)    ==================

                // write parameters to HD
                byte[] rData = new byte[] { 0x09, 0x06, 0x60, 0x0B, 255, 255, 255, 255, 255, 255 };
                _serialPort.Write(rData, 0, rData.Length);
                // Each command is followed by a 100 ms pause before reading the reply, and a 300
                // ms pause after a good reply before the next command.
                Thread.Sleep(100);

                // Read Response from Reader
                rData = new byte[32];
                // A single Read may return fewer bytes than the reply; only the first bytes are
                // checked.
                _serialPort.Read(rData, 0, rData.Length);

                // For the first three commands, a reply starting 0x01 0x00 counts as success;
                // anything else stops init without setting the flag.
                if (rData[0] != 0x01 || rData[1] != 0x00)
                {
                    return false;
                }

                Thread.Sleep(300);

                // write parameters HD
                rData = new byte[] { 0x09, 0x06, 0x61, 0x0B, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                _serialPort.Write(rData, 0, rData.Length);
                Thread.Sleep(100);

                // Read Response from Reader
                rData = new byte[32];
                _serialPort.Read(rData, 0, rData.Length);

                if (rData[0] != 0x01 || rData[1] != 0x00)
                {
                    return false;
                }

                Thread.Sleep(300);

                // write reader parameters
                rData = new byte[] { 0x02, 0x0B, 0x0F };
                _serialPort.Write(rData, 0, rData.Length);
                Thread.Sleep(100);

                // Read Response from Reader
                rData = new byte[32];
                _serialPort.Read(rData, 0, rData.Length);

                if (rData[0] != 0x01 || rData[1] != 0x00)
                {
                    return false;
                }

                Thread.Sleep(300);
 
                // get reader info
                rData = new byte[] { 0x01, 0x0E };
                _serialPort.Write(rData, 0, rData.Length);
                Thread.Sleep(100);

                // Read Response from Reader
                rData = new byte[32];
                _serialPort.Read(rData, 0, rData.Length);

                // The info reply must start 0x03 0x00 0x01 0xFF; only then is the reader treated
                // as initialised.
                if (rData[0] != 0x03 || rData[1] != 0x00 || rData[2] != 0x01 || rData[3] != 0xFF)
                {
                    return false;
                }

                // =====================    End of initiate (all slots 0xFF)   ===================== 

                return _isInitialized = true;
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message, exception);
                return false;
            }
            finally
            {
                // The port is always closed, on success too, so the native library can open it
                // later.
                _serialPort.Close();
            }
        }

        /// <summary>
        /// Metoda służąca do określenia informacji o karcie na podstawie ciągu znaków odczytanego podczaas odczytu z karty.
        /// </summary>
        /// <param name="readBuffer">Dane wykorzystywane do określania informacji o karcie.</param>
        /// <returns>Informacje o karcie.</returns>
        private CardInfo GetCardInfo(string readBuffer)
        {
            CardInfo result;

            try
            {
                // Returns null when the text is empty or any field does not parse. A buffer
                // shorter than 29 chars throws in Substring, is logged and also gives null.
                if (string.IsNullOrEmpty(readBuffer))
                {
                    return null;
                }

                var cardInfo = new CardInfo
                    {
                        CardType = CardType.GuestCard
                    };

                string temp = readBuffer.Substring(0, 3);
                    
                Logger.Info(string.Format("Budynek: {0}", temp));

                // The value is parsed as a byte, so any field above 255 fails parsing and gives
                // null, even though three digits allow up to 999.
                byte? building = GetNumber(temp);

                if (building == null)
                {
                    return null;
                }

                temp = readBuffer.Substring(3, 3);
                    
                Logger.Info(string.Format("Piętro: {0}", temp));

                byte? floor = GetNumber(temp);
                
                if (floor == null)
                {
                    return null;
                }

                temp = readBuffer.Substring(6, 3);
                    
                Logger.Info(string.Format("Pokój: {0}", temp));

                byte? room = GetNumber(temp);

                if (room == null)
                {
                    return null;
                }

                temp = readBuffer.Substring(9, 10);
                    
                Logger.Info(string.Format("Data od: {0}", temp));

                DateTime? dateFrom = GetDate(temp);

                if (dateFrom == null)
                {
                    return null;
                }

                temp = readBuffer.Substring(19, 10);
                    
                Logger.Info(string.Format("Data do: {0}", temp));

                DateTime? dateTo = GetDate(temp);

                if (dateTo == null)
                {
                    return null;
                }
                
                cardInfo.LockerBuilding = (byte) building;
                cardInfo.LockerFloor = (byte) floor;
                cardInfo.LockerRoom = (byte) room;
                cardInfo.DateFrom = (DateTime)dateFrom;
                cardInfo.DateTo = (DateTime) dateTo;

                result = cardInfo;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Konwersja ciągu znaków na wartość liczbową (byte).
        /// </summary>
        /// <param name="substring">Ciąg znaków do konwersji.</param>
        /// <returns>Liczba powstała w wyniku konwersji.</returns>
        private byte? GetNumber(string substring)
        {
            byte temp;

            if (!byte.TryParse(substring, out temp))
            {
                return null;
            }

            return temp;
        }

        /// <summary>
        /// Konwertuje ciąg znaków na datę.
        /// </summary>
        /// <param name="substring">Ciąg znaków do konwersji</param>
        /// <returns>Powstała data na podstawie konwersji.</returns>
        private DateTime? GetDate(string substring)
        {
            DateTime dateTime = DateTime.Now;

            // The century comes from the current year: in 2024 this gives "20", so "24" becomes
            // 2024.
            string yearOne = dateTime.Year.ToString().Substring(0, 2);

            int yearTwo;

            if (!int.TryParse(yearOne, out yearTwo))
            {
                return null;
            }

            int year; 

            if (!int.TryParse(substring.Substring(0, 2), out year))
            {
                return null;
            }

            int month;

            if (!int.TryParse(substring.Substring(2, 2), out month))
            {
                return null;
            }

            int day;

            if (!int.TryParse(substring.Substring(4, 2), out day))
            {
                return null;
            }

            int hour;

            if (!int.TryParse(substring.Substring(6, 2), out hour))
            {
                return null;
            }

            int minute;

            if (!int.TryParse(substring.Substring(8, 2), out minute))
            {
                return null;
            }

            int y;

            // The year is joined as text without padding, so a two-digit year below 10 yields a
            // three-digit result and a wrong year.
            if (!int.TryParse(string.Format("{0}{1}", yearTwo, year), out y))
            {
                return null;
            }

            // An out-of-range month, day, hour or minute throws here; GetCardInfo catches it and
            // returns null.
            return new DateTime(y, month, day, hour, minute, 0);
        }

        /// <summary>
        /// Metoda služąca do rozszerzonego odczytu karty.
        /// </summary>
        /// <param name="cardInfo">Informacje o odczytanej karcie.</param>
        /// <param name="openCom">Informacja czy ma zostać wykonana operacja otwarcia portu przed odczytem.</param>
        /// <returns>Wynik odczytu karty.</returns>
        private DeviceResult ReadCard(out CardInfo cardInfo, bool openCom)
        {
            // 'buildingNo' - numer budynku (byte)
            int buildingNo = 0;

            // 'floorNo' - numer piętra (byte)
            int floorNo = 0;

            // 'roomNo' - numer pokoju (byte)
            int roomNo = 0;

            // 'dateFrom' - data od
            uint dateFrom = 0;

            // 'dateTo' - data do
            uint dateTo = 0;

            // 'returnValue' - wartość zwracana przez funkcję
            byte returnValue = 0;

            cardInfo = null;

            try
            {
                byte ret = 0;
                
                if (openCom)
                {
                    ret = OpenPort(Config.ComPort);
                }
                
                if (ret != 0)
                {
                    Logger.Info(string.Format("Lob [Mifare] - błąd otwarcia portu COM{0}, Kod błędu='{1}'", Config.ComPort, ret));

                    return new DeviceResult(ret, "There was an error opening port com");
                }

                // oczekiwanie na kartę przed zbliżeniem i akorydowaniem danych - buzzera
                Thread.Sleep(250);

                // odczyt danych z karty
                long cardId = ReadCardExt(ref buildingNo, ref floorNo, ref roomNo, ref dateFrom, ref dateTo, ref returnValue);
                
                // odczytano pustą kartę
                if (returnValue == 7)
                {
                    Logger.Info("Lob [Mifare] - odczytano pustą kartę");

                    cardInfo = new CardInfo
                        {
                            CardType = CardType.Empty, CardId = cardId
                        };

                    return new DeviceResult();
                }

                if (returnValue != 0)
                {
                    Logger.Info(string.Format("Lob [Mifare] - błąd odczytu karty, Kod błędu='{0}'", returnValue));

                    return new DeviceResult(returnValue, "Wystąpił błąd podczas odczytu karty");
                }

                if (openCom)
                {
                    // scenariusz czyszczenia karty potwierdzony sygnałem BiiP
                    Beep();
                }

                // Rebuilds the same 29-char layout the issue path writes, so GetCardInfo can parse
                // both. If the DLL's date ints have fewer than 10 digits, the offsets shift and
                // parsing fails.
                string readBuffer = string.Format("{0:000}{1:000}{2:000}{3}{4}",
                    buildingNo, floorNo, roomNo, dateFrom, dateTo);

                cardInfo = GetCardInfo(readBuffer);

                if (cardInfo == null)
                {
                    // -2 is this class's own code for data that was read but could not be parsed.
                    return new DeviceResult(-2, "Błąd parsowania danych po odczycie karty");
                }

                cardInfo.CardId = cardId;

                return new DeviceResult();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);

                throw new DeviceException("Wystąpił błąd podczas odczytu karty gościa", ex);
            }
            finally
            {
                if (openCom)
                {
                    ClosePort();
                }
            }
        }
    }
}
