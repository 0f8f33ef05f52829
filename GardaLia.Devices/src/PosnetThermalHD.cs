/*
 * Drives a fiscal printer by turning clock, VAT-rate, header, receipt, invoice, report and
 * printed-form operations into mnemonic commands with string parameters. The constructor picks an
 * Ethernet or USB command executor from app settings, and every request passes through
 * ExecuteCommand to that executor, which returns a response whose IsOk is checked. Multi-step
 * prints follow a fixed order: open a transaction or form, send its lines, then close it. A failed
 * step throws CashRegisterCommandException inside the method; the method's own catch logs it and
 * calls Cancel to abandon the open work. Money goes out as whole hundredths: the amount is rounded
 * to two places, multiplied by 100 and formatted with no decimals.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Core.Helpers;
using GardaLia.Devices.CashRegisters;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Exceptions;
using GardaLia.Devices.Properties;

namespace GardaLia.Devices
{
    /// <summary>
    /// Every public operation except the constructor, GetStatus and GetGeneralStatus catches its
    /// own exceptions and only logs them. Callers therefore cannot tell from an exception whether a
    /// print succeeded.
    /// </summary>
    public class PosnetThermalHD : CashRegister
    {
        /// <summary>
        /// Separates a label from its value in two-part form lines, and separates lines in the
        /// header text and payer block.
        /// </summary>
        private const char Lf = '\n';

        /// <summary>
        /// Assigned once in the constructor and never replaced. Every command in this class goes
        /// through it via ExecuteCommand.
        /// </summary>
        private readonly PosnetCommandExecute _commandExecute;

        /// <summary>
        /// Throws ConfigurationErrorsException when either setting is missing or the protocol is
        /// not recognised, so the object is never built without an executor. A non-numeric USB
        /// address makes int.Parse throw FormatException, which this constructor does not catch.
        /// </summary>
        public PosnetThermalHD()
        {
            var protocol = ConfigurationManager.AppSettings["cashRegisterProtocol"];
            var address = ConfigurationManager.AppSettings["cashRegisterAddress"];

            if (string.IsNullOrEmpty(protocol) || string.IsNullOrEmpty(address))
                throw new ConfigurationErrorsException(
                    "Brak wskazania protkołu lub adresu/portu komunikacji z drukarką fiskalną w pliku konfiguracyjnym");

            // The protocol is compared after ToLower, so "Ethernet" and "USB" also match; the
            // address is passed on as text.
            if (protocol.ToLower() == "ethernet")
                _commandExecute = new PosnetThermalHdEthernetCommand(address);
            // For USB the address setting must be an integer, because int.Parse is applied to it.
            if (protocol.ToLower() == "usb")
                _commandExecute = new PosnetThermalHdUsbCommand(int.Parse(address));

            // Reached with a null executor only when the protocol is neither value, since the two
            // checks above cannot both match.
            if (_commandExecute == null)
                throw new ConfigurationErrorsException(
                    "Nieznany protokół komunikacji drukarki fiskalnej w pliku konfiguracyjnym");
        }

        /// <summary>
        /// Holds nothing to release, so disposing has no effect.
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Returns DateTime.MinValue on any failure, so callers must treat that value as "unknown".
        /// Seconds are always 0 because the reply carries only hours and minutes.
        /// </summary>
        public override DateTime GetDateTime()
        {
            try
            {
                var response = ExecuteCommand("rtcget");

                // A failed response is only logged. Parsing still runs, and an empty or malformed
                // Values list then throws into the catch below.
                if (!response.IsOk)
                    Logger.Info(string.Format("Wystąpił błąd podczas odczytu daty: Description='{0}', Message='{1}'",
                        response.Description,
                        response.Message));

                // Drops the first two characters of the first value. The rest is expected in the
                // same "yyyy-MM-dd;HH:mm" layout that UpdateDateTime sends.
                var dateTime = response.Values[0].Substring(2);
                // Splitting on ';', '-' and ':' yields five parts in the order year, month, day,
                // hour, minute, which the next lines read by position.
                var items = dateTime.Split(';', '-', ':');

                var year = int.Parse(items[0]);
                var month = int.Parse(items[1]);
                var day = int.Parse(items[2]);
                var hour = int.Parse(items[3]);
                var minute = int.Parse(items[4]);

                return new DateTime(year, month, day, hour, minute, 0);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return DateTime.MinValue;
            }
        }

        public override void UpdateDateTime(DateTime dateTime)
        {
            try
            {
                var parameters = new Dictionary<string, string>();

                // This is the layout GetDateTime parses back. Seconds are not sent.
                var time = dateTime.ToString("yyyy-MM-dd;HH:mm");

                parameters.Add("da", time);

                Logger.Info("Aktualizacja daty drukarki");

                // A failed response is logged but not thrown, so callers get no signal beyond the
                // log.
                var response = ExecuteCommand("rtcset", parameters);

                if (!response.IsOk)
                    Logger.Info(string.Format("Wystąpił błąd podczas aktualizacji daty: Description='{0}', Message='{1}'",
                        response.Description,
                        response.Message));
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns null when the command fails or an exception occurs. Otherwise it returns a list,
        /// which is empty if no value parses.
        /// </summary>
        public override IEnumerable<CashRegisterVatRate> GetVatRates()
        {
            try
            {
                Logger.Info("Odczyt zaprogramowanych stawek VAT");

                // Unlike GetDateTime, a failed response here is thrown so that no rates are built
                // from a bad reply.
                var response = ExecuteCommand("vatget");
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                var vatRates = new List<CashRegisterVatRate>();

                foreach (var value in response.Values)
                {
                    var vatRate = new CashRegisterVatRate();
                    // The first two characters name the rate. For example "va23,00" gives symbol
                    // A, and anything unmapped becomes Unknow.
                    vatRate.Symbol = ConvertStringValueToVatRateSymbol(value.Substring(0, 2));

                    var percentString = value.Substring(2);

                    // The reply's decimal separator may differ from the current culture's. The
                    // other separator is swapped in so TryParse succeeds: under a "." culture,
                    // "23,00" becomes "23.00" and parses as 23.
                    var decimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    var noDecimalSeparator = decimalSeparator == "." ? "," : ".";

                    if (percentString.Contains(noDecimalSeparator))
                        percentString = percentString.Replace(noDecimalSeparator, decimalSeparator);

                    double percent;
                    // Entries whose percent text does not parse are skipped silently and do not
                    // appear in the result.
                    if (double.TryParse(percentString, out percent))
                    {
                        // The printer encodes special rates as numbers: 100 marks a free (exempt)
                        // rate and 101 an inactive one. Both come back with Percent 0, so 23 stays
                        // 23 but 100 and 101 both become 0.
                        vatRate.IsFree = percent == 100;
                        vatRate.IsActive = percent != 101;
                        vatRate.Percent = (vatRate.IsFree || !vatRate.IsActive) ? 0 : percent;
                        vatRates.Add(vatRate);
                    }
                }

                return vatRates;
            }
            catch (CashRegisterCommandException ex)
            {
                Logger.Info(string.Format("Wystąpił błąd podczas odczytu stawek VAT: Description = '{0}', Message='{1}'",
                    ex.Reponse.Description, ex.Reponse.Message));
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }

            return null;
        }

        /// <summary>
        /// This is the inverse of GetVatRates' decoding. Inactive rates are sent as "101", free
        /// ones as "100" and the rest as the percent with two decimals in the current culture's
        /// format.
        /// </summary>
        public override void UpdateVatRates(IEnumerable<CashRegisterVatRate> vatRates)
        {
            try
            {
                // An empty sequence throws ArgumentException, which the catch below logs, so
                // nothing is sent. A null sequence also ends in that catch.
                if (vatRates.Count() == 0)
                    throw new ArgumentException("Brak stawek VAT do aktualizacji na drukarce fiskalnej");

                var parameters = new Dictionary<string, string>();

                foreach (var vatRate in vatRates)
                {
                    var symbol = ConvertVatRateSymbolToStringValue(vatRate.Symbol);
                    var percent = !vatRate.IsActive ? "101" : string.Empty;

                    if (string.IsNullOrEmpty(percent))
                        percent = vatRate.IsFree ? "100" : vatRate.Percent.ToString("0.00");

                    // Keys are the rate symbols, so two rates with the same symbol make Add throw
                    // and nothing is sent. Any unmapped symbol gives an empty-string key.
                    parameters.Add(symbol, percent);
                }

                Logger.Info("Programowanie stawek VAT");

                // Adds the current local time under "da" alongside the rate keys, in the same
                // layout used for the clock.
                parameters.Add("da", DateTime.Now.ToString("yyyy-MM-dd;HH:mm"));

                var response = ExecuteCommand("vatset", parameters);

                if (!response.IsOk)
                    Logger.Info(string.Format("Wystąpił błąd podczas programowania stawek VAT: Description='{0}', Message='{1}'",
                        response.Description,
                        response.Message));
                else
                {
                    // On success each rate is logged from the caller's objects, not re-read from
                    // the printer.
                    foreach (var vatRate in vatRates)
                    {
                        Logger.Info(string.Format("Symbol='{0}', Procent='{1}', Zwolniona='{2}', Aktywna='{3}'",
                            vatRate.Symbol,
                            vatRate.Percent,
                            vatRate.IsFree,
                            vatRate.IsActive));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The response is discarded and exceptions are not caught here, so failures propagate to
        /// the caller.
        /// </summary>
        public override void GetStatus()
        {
            ExecuteCommand("scomm");
        }

        /// <summary>
        /// Like GetStatus, this ignores the response and lets exceptions propagate.
        /// </summary>
        public override void GetGeneralStatus()
        {
            ExecuteCommand("sdev");
        }

        /// <summary>
        /// Sends "trcancel" to abandon whatever transaction or form is open. The print methods call
        /// it from their catch blocks. Exceptions are logged rather than rethrown, so a failed
        /// cancel does not replace the original error.
        /// </summary>
        public override void Cancel()
        {
            try
            {
                Logger.Info("Anulacja wydruku");

                var response = ExecuteCommand("trcancel");

                if (!response.IsOk)
                    Logger.Info(string.Format("Wystąpił błąd podczas anulacji: Description = '{0}'", response.Description));
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Prints form 200 in a fixed order: formstart, a blank line, six label/value lines, a
        /// blank line, the two cut lines, another blank line, then formend. Labels come from
        /// DeviceRes in the requested culture, with accents removed. A null or empty culture falls
        /// back to "pl-PL", and an unknown culture name throws inside the try and ends in Cancel.
        /// </summary>
        public override void PrintCheckedInConfirm(BookingInfo bookingInfo, string cultureName = "pl-PL")
        {
            // Form line numbers passed to ExecuteFormLineCommand: a paper-cut cue, a
            // feed-and-partial-cut line, and the two-part line that prints a label and a value
            // separated by Lf.
            const int cuePaperCut = 121;
            const int feedThreePagesAndPartialCut = 300;
            const int labelValueLine = 542;

            try
            {
                cultureName = string.IsNullOrEmpty(cultureName) ? "pl-PL" : cultureName;
                var cultureInfo = new CultureInfo(cultureName);
                // "fn" selects the form number and must match formId and the "fn" sent to formend;
                // "fh" is sent as given.
                var parameters = new Dictionary<string, string> { { "fn", "200" }, { "fh", "75" } };

                var formId = 200;

                var message = string.Format("Wydruk potwierdzenia meldunku, CheckInId='{0}', RemoteId='{1}'",
                    bookingInfo.CheckInId, bookingInfo.Id);
                Logger.Info(message);

                var response = ExecuteCommand("formstart", parameters);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                // PrintBlankLine throws on failure itself, so its result needs no separate check.
                PrintBlankLine(formId);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                // Resources are looked up per call with the chosen culture, so the labels follow
                // cultureName while dates keep a fixed numeric layout.
                var resourceManager = new ResourceManager(typeof(DeviceRes));

                var header = resourceManager.GetString("PrintingDate", cultureInfo);
                // Builds "label", Lf, "value" for the labelValueLine line. The same pattern
                // repeats for each field below.
                var headerValue = string.Format("{0}{1}{2}",
                        StringHelper.RemoveAccent(header),
                        Lf,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                response = ExecuteFormLineCommand(formId, labelValueLine, headerValue);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                header = resourceManager.GetString("PrintingGuest", cultureInfo);
                headerValue = string.Format("{0}{1}{2}",
                    StringHelper.RemoveAccent(header),
                    Lf,
                    StringHelper.RemoveAccent(bookingInfo.GuestName));
                response = ExecuteFormLineCommand(formId, labelValueLine, headerValue);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                header = resourceManager.GetString("PrintingArrival", cultureInfo);
                headerValue = string.Format("{0}{1}{2}",
                    StringHelper.RemoveAccent(header),
                    Lf,
                    bookingInfo.DateFrom.ToString("yyyy-MM-dd HH:mm"));
                response = ExecuteFormLineCommand(formId, labelValueLine, headerValue);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                header = resourceManager.GetString("PrintingDeparture", cultureInfo);
                headerValue = string.Format("{0}{1}{2}",
                    StringHelper.RemoveAccent(header),
                    Lf,
                    bookingInfo.DateTo.ToString("yyyy-MM-dd HH:mm"));
                response = ExecuteFormLineCommand(formId, labelValueLine, headerValue);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                header = resourceManager.GetString("PrintingRoomNo", cultureInfo);
                // The room name always uses the "pl-PL" entry, whatever the culture. Single throws
                // if there is none or more than one, which lands in the general catch and cancels
                // the form.
                headerValue = string.Format("{0}{1}{2}",
                    StringHelper.RemoveAccent(header),
                    Lf,
                    StringHelper.RemoveAccent(
                        bookingInfo.Room.Names.Single(c => c.Language == "pl-PL")
                            .Value));
                response = ExecuteFormLineCommand(formId, labelValueLine, headerValue);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                header = resourceManager.GetString("PrintingFloorNo", cultureInfo);
                // Floor is formatted with its default ToString and printed without accent removal.
                headerValue = string.Format("{0}{1}{2}",
                    StringHelper.RemoveAccent(header),
                    Lf,
                    bookingInfo.Room.LockerKey.Floor);
                response = ExecuteFormLineCommand(formId, labelValueLine, headerValue);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                PrintBlankLine(formId);

                // The cut lines carry no value, so ExecuteFormLineCommand sends no "s1" for them.
                response = ExecuteFormLineCommand(formId, cuePaperCut);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                response = ExecuteFormLineCommand(formId, feedThreePagesAndPartialCut);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                PrintBlankLine(formId);

                // formend needs only the form number. The parameters still hold "fh", so the
                // dictionary is cleared before reuse.
                parameters.Clear();
                parameters.Add("fn", "200");

                response = ExecuteCommand("formend", parameters);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                Logger.Info("Wydruk potwierdzenia meldunku zakończony pomyślnie");
            }
            catch (CashRegisterCommandException ex)
            {
                // The exception may carry no response. In that case its own message is logged and
                // the description is empty.
                var isReponseExcption = ex.Reponse != null;

                var responseMessage = isReponseExcption ? ex.Reponse.Message : ex.Message;
                var responseDescription = isReponseExcption ? ex.Reponse.Description : string.Empty;

                var message = string.Format("Message='{0}', Description='{1}'", responseMessage, responseDescription);

                Logger.Info(message);
                Logger.Info("Wydruk potwierdzenia meldunku zakończony niepowodzeniem");

                // Cancel closes the form left open by the failed step.
                Cancel();
            }
            catch (Exception ex)
            {
                Logger.Info(ex.Message, ex);
                Logger.Info("Wydruk potwierdzenia meldunku zakończony niepowodzeniem");

                Cancel();
            }
        }

        /// <summary>
        /// Prints a card payment or refusal slip on form 22. The header variant and most line
        /// numbers depend on two flags: whether the result is Accepted, and whether the culture
        /// differs from "pl-PL", with null or empty counting as Polish. Fields are sent in a fixed
        /// order and any failed step cancels the form.
        /// </summary>
        public override void PrintPaymentTransaction(McxCadResponseTransaction transactionResponse,
            string cultureName = "pl-PL")
        {
            try
            {
                // Missing settings give null values, which string.Format prints as empty text on
                // the register/cashier line.
                var cashRegisterName = System.Configuration.ConfigurationManager.AppSettings["CashRegisterNumber"];
                var cashierNumber = System.Configuration.ConfigurationManager.AppSettings["CashierNumber"];
                var isAccepted = transactionResponse.TransactionResult == McxCadTransactionResult.Accepted;
                var isNotPolishLanguage = !(string.IsNullOrEmpty(cultureName) || cultureName == "pl-PL");
                var messageTransactionResult = (isAccepted) ? "zapłaty kartą" : "odmowy";
                var responseTransaction = transactionResponse.ResponseTransactionDetail;
                var parameters = new Dictionary<string, string>();

                var message = string.Format("Wydruk potwierdzenia {0}", messageTransactionResult);
                Logger.Info(message);

                // Picks the "fh" header among four values: 0 accepted or 7 refused in Polish, 8
                // accepted or 11 refused otherwise.
                var formId = isAccepted ? 0 : 7;

                if (isNotPolishLanguage)
                    formId = isAccepted ? 8 : 11;

                // The form number is always 22, and every line and blank below passes 22 literally
                // to match it.
                parameters.Add("fn", "22");
                parameters.Add("fh", formId.ToString());

                var response = ExecuteCommand("formstart", parameters);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                PrintBlankLine(22);

                formId = isNotPolishLanguage ? 75 : 1;

                // An empty document number prints as "0". The same fallback is used for AID, ATC
                // and TC below.
                message = string.IsNullOrEmpty(transactionResponse.DocumentNumber)
                    ? "0"
                    : transactionResponse.DocumentNumber;

                Logger.Info(string.Format("DocumentNumber='{0}'", message));

                response = ExecuteFormLineCommand(22, formId, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                formId = (isNotPolishLanguage) ? 74 : 0;
                // Register name and cashier number share one two-part line, separated by Lf.
                message = string.Format("{0}{1}{2}", cashRegisterName, Lf, cashierNumber);

                Logger.Info(string.Format("CashRegisterName='{0}', CashierNumber='{1}'", cashRegisterName, cashierNumber));

                response = ExecuteFormLineCommand(22, formId, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                formId = isNotPolishLanguage ? 76 : 2;
                message = responseTransaction.ReferenceNumber.ToString();

                Logger.Info(string.Format("TransRef='{0}'", message));

                response = ExecuteFormLineCommand(22, formId, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                Logger.Info(string.Format("MID='{0}', TID='{1}'", responseTransaction.Mid,
                    responseTransaction.TerminalId));

                message = string.Format("{0}{1}{2}", responseTransaction.Mid, Lf, responseTransaction.TerminalId);
                response = ExecuteFormLineCommand(22, 4, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                Logger.Info(string.Format("Card='{0}({1}{2})'", responseTransaction.CardsetName, responseTransaction.ReaderUsedToCardRead,
                    responseTransaction.CardNumber));
                message = string.Format("{0}({1}){2}", responseTransaction.CardsetName, responseTransaction.ReaderUsedToCardRead,
                    responseTransaction.CardNumber);
                formId = isNotPolishLanguage ? 80 : 8;
                response = ExecuteFormLineCommand(22, formId, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                message = string.Format("({0}){1}", responseTransaction.AuthorizationCodeSource, responseTransaction.AuthCode);
                Logger.Info(string.Format("AuthCode='{0}'", message));
                formId = isNotPolishLanguage ? 89 : 17;
                response = ExecuteFormLineCommand(22, formId, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                var amount = responseTransaction.Amount;
                Logger.Info(string.Format("Sale='PLN {0:F2}'", amount));
                // Prints "PLN", Lf, then the amount with two decimals. It is the only line sent
                // with double height (isDoubleHeight true).
                message = string.Format("PLN{0}{1:F2}", Lf, amount);
                formId = isNotPolishLanguage ? 83 : 31;
                response = ExecuteFormLineCommand(22, formId, message, false, true);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                PrintBlankLine(22);
                PrintBlankLine(22);

                // The closing line depends on both flags: 24 or 54 in Polish, 70 or 69 otherwise,
                // for accepted and refused respectively. It carries no value.
                formId = isAccepted ? 24 : 54;
                if (isNotPolishLanguage)
                    formId = isAccepted ? 70 : 69;

                response = ExecuteFormLineCommand(22, formId, string.Empty);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                PrintBlankLine(22);
                PrintBlankLine(22);
                PrintBlankLine(22);

                message = string.IsNullOrEmpty(responseTransaction.Aid) ? "0" : responseTransaction.Aid;
                Logger.Info(string.Format("AID='{0}'", message));
                // The AID, ATC and TC lines (36, 109, 37) use the same line numbers in both
                // languages.
                response = ExecuteFormLineCommand(22, 36, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                message = string.IsNullOrEmpty(responseTransaction.Atc) ? "0" : responseTransaction.Atc;
                Logger.Info(string.Format("ATC='{0}'", message));

                response = ExecuteFormLineCommand(22, 109, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                message = string.IsNullOrEmpty(responseTransaction.Tc) ? "0" : responseTransaction.Tc;
                Logger.Info(string.Format("TC='{0}'", message));

                response = ExecuteFormLineCommand(22, 37, message);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                // The dictionary still holds "fh", so it is cleared and only the form number is
                // sent to formend.
                parameters.Clear();
                parameters.Add("fn", "22");

                response = ExecuteCommand("formend", parameters);
                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                Logger.Info("Wydruk potwierdzenia transakcji zakończony pomyślnie");
            }
            catch (CashRegisterCommandException ex)
            {
                var isReponseExcption = ex.Reponse != null;

                var responseMessage = isReponseExcption ? ex.Reponse.Message : ex.Message;
                var responseDescription = isReponseExcption ? ex.Reponse.Description : string.Empty;

                var message = string.Format("Message='{0}', Description='{1}'", responseMessage, responseDescription);

                Logger.Info(message);
                Logger.Info("Wydruk potwierdzenia transakcji zakończony niepowodzeniem");

                Cancel();
            }
            catch (Exception ex)
            {
                Logger.Info(ex.Message, ex);
                Logger.Info("Wydruk potwierdzenia transakcji zakończony niepowodzeniem");

                Cancel();
            }
        }

        /// <summary>
        /// Opens a receipt with trinit, sends one trline per product, records the payment and any
        /// change with trpayment, then closes with trend. Any failure cancels the open transaction.
        /// </summary>
        protected override void PrintReceipt(PaymentInfo paymentInfo)
        {
            // The timestamped name tags every log entry of this receipt so its lines can be
            // matched.
            var transactionName = string.Format("Transakcja ({0})", DateTime.Now.ToString("yyyyMMdd-HHmmss"));

            try
            {
                // This writes back to the caller's PaymentInfo. A zero cash income is treated as
                // exact payment of the gross total.
                paymentInfo.CashIncome = paymentInfo.CashIncome == 0 ? paymentInfo.TotalAmountVat : paymentInfo.CashIncome;
                // Example: cash 20 and total 12.345 round to 20.00 and 12.35 (away from zero),
                // giving "2000" and "1235".
                var cash = ((Math.Round(paymentInfo.CashIncome, 2, MidpointRounding.AwayFromZero) * 100).ToString("F0"));
                var total = ((Math.Round(paymentInfo.TotalAmountVat, 2, MidpointRounding.AwayFromZero) * 100).ToString("F0"));
                // Change is computed from the unrounded amounts and rounded only by F0. For cash
                // 20 and total 12.35 it gives "765"; when cash equals total it gives "0".
                var rest = ((paymentInfo.CashIncome - paymentInfo.TotalAmountVat) * 100).ToString("F0");
                var parameters = new Dictionary<string, string>();
                parameters.Add("bm", "0");

                Logger.Info(string.Format("{0} wydruku paragonu", transactionName));

                var response = ExecuteCommand("trinit");

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                var productName = string.Empty;

                // Each product is sent on its own, so a failure mid-way leaves earlier lines on
                // the open receipt until Cancel runs.
                foreach (var productInfo in paymentInfo.Products)
                {
                    parameters.Clear();

                    productName = string.Format("Produkt\\usługa='{0}', Ilosc='{1}', Cena brutto='{2}', VAT='{3}'"
                        , productInfo.ProductName
                        , productInfo.Quantity
                        , productInfo.PriceVat
                        , productInfo.VatPercent);

                    // Quantity is rounded to three places and sent with a comma separator. For
                    // example 1.5 becomes "1,5".
                    var quantity = (Math.Round(productInfo.Quantity, 3, MidpointRounding.AwayFromZero).ToString()).Replace(".", ",");
                    // The gross unit price goes in hundredths. For example 4.999 rounds to 5.00
                    // and becomes "500".
                    var pricevat = (Math.Round(productInfo.PriceVat, 2, MidpointRounding.AwayFromZero) * 100).ToString("F0");

                    // Product names are sent with accents removed.
                    parameters.Add("na", StringHelper.RemoveAccent(productInfo.ProductName));
                    parameters.Add("vt", productInfo.VatRateId.ToString());
                    parameters.Add("pr", pricevat);
                    parameters.Add("il", quantity);

                    // "jm" is sent only when a unit name is present.
                    if (!string.IsNullOrEmpty(productInfo.UnitName))
                        parameters.Add("jm", productInfo.UnitName);

                    Logger.Info(productName);

                    response = ExecuteCommand("trline", parameters);

                    if (!response.IsOk)
                        throw new CashRegisterCommandException(response);
                }

                parameters.Clear();
                // Records the received amount under the payment type with "re" 0.
                parameters.Add("ty", paymentInfo.PaymentTypeId.ToString());
                parameters.Add("wa", cash);
                parameters.Add("re", "0");

                Logger.Info(string.Format("Forma płatności='{0}' - wpłata", paymentInfo.PaymentTypeId));

                response = ExecuteCommand("trpayment", parameters);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                // A non-zero change is paid out as a second payment of type "0" with "re" 1.
                if (rest != "0")
                {
                    parameters.Clear();
                    parameters.Add("ty", "0");
                    parameters.Add("wa", rest);
                    parameters.Add("re", "1");

                    Logger.Info("Forma płatności='0' - wypłata");

                    response = ExecuteCommand("trpayment", parameters);

                    if (!response.IsOk)
                        throw new CashRegisterCommandException(response);
                }

                // The closing totals repeat the gross total, the cash received and the change
                // computed above.
                parameters.Clear();
                parameters.Add("to", total);
                parameters.Add("op", "0");
                parameters.Add("om", "0");
                parameters.Add("fp", cash);
                parameters.Add("re", rest);
                parameters.Add("fe", "1");

                response = ExecuteCommand("trend", parameters);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                Logger.Info(string.Format("{0} - zakończona pomyślnie", transactionName));
            }
            catch (CashRegisterCommandException ex)
            {
                var isReponseExcption = ex.Reponse != null;

                var responseMessage = isReponseExcption ? ex.Reponse.Message : ex.Message;
                var responseDescription = isReponseExcption ? ex.Reponse.Description : string.Empty;

                var message = string.Format("Message='{0}', Description='{1}'", responseMessage, responseDescription);

                Logger.Error(message, ex);

                Cancel();

                Logger.Info(string.Format("{0} - zakończenie niepowodzeniem", transactionName));
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);

                Cancel();

                Logger.Info(string.Format("{0} - zakończenie niepowodzeniem", transactionName));
            }
        }

        /// <summary>
        /// Opens an invoice with trfvinit carrying the document number, buyer data, sale date and
        /// payment text. It then sends one trline per product and closes with trend carrying only
        /// the gross total. Failures cancel it like a receipt.
        /// </summary>
        protected override void PrintInvoice(PaymentInfo paymentInfo)
        {
            var transactionName = string.Format("Transakcja ({0})", DateTime.Now.ToString("yyyyMMdd-HHmmss"));

            try
            {
                var payer = paymentInfo.Payer;
                // Payment type 0 is described as "Gotówka" and any other value as "Karta", sent
                // with accents removed.
                var platnoscFormOpis = (paymentInfo.PaymentTypeId == 0) ? "Gotówka" : "Karta";
                // A null Payer or Address throws here, which the general catch logs before
                // cancelling.
                var payerName = GetPayerName(payer);
                var parameters = new Dictionary<string, string>();

                parameters.Add("nb", paymentInfo.DocumentNumber);
                parameters.Add("ni", payer.EuVat);
                parameters.Add("na", payerName);
                parameters.Add("pd", paymentInfo.SellDate.ToString("yyyy-MM-dd"));
                parameters.Add("pt", StringHelper.RemoveAccent(platnoscFormOpis));
                parameters.Add("fo", "1");
                parameters.Add("cc", "0");

                Logger.Info(string.Format("{0} wydruku faktury numer = '{1}'", transactionName, paymentInfo.DocumentNumber));
                Logger.Info(string.Format("Dane nabywcy PayerName = '{0}', EuVAT='{1}', SaleDate='{2}', PaymentType='{3}'",
                    payerName.Replace('\n', ','), payer.EuVat, paymentInfo.SellDate.ToString("yyyy-MM-dd HH:mm"), paymentInfo.PaymentTypeId));

                var response = ExecuteCommand("trfvinit", parameters);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                foreach (var productInfo in paymentInfo.Products)
                {
                    var productQuantity = Math.Round(productInfo.Quantity, 3, MidpointRounding.AwayFromZero);
                    var quantity = productQuantity.ToString().Replace(".", ",");

                    var roundedPriceVat = Math.Round(productInfo.PriceVat, 2, MidpointRounding.AwayFromZero);
                    var priceVatInGrosze = roundedPriceVat * 100;
                    var pricevat = priceVatInGrosze.ToString("F0");

                    var productName = string.Format("Produkt\\usługa='{0}', Ilosc='{1}', Cena brutto='{2}', VAT='{3}'",
                        productInfo.ProductName, productInfo.Quantity.ToString("F2"), productInfo.PriceVat.ToString("F2"), productInfo.VatPercent);
                    parameters.Clear();
                    // Unlike the receipt, the product name is sent as is, without accent removal.
                    parameters.Add("na", productInfo.ProductName);
                    parameters.Add("vt", productInfo.VatRateId.ToString());
                    parameters.Add("pr", pricevat);
                    parameters.Add("il", quantity);

                    Logger.Info(productName);

                    response = ExecuteCommand("trline", parameters);

                    if (!response.IsOk)
                        throw new CashRegisterCommandException(response);
                }

                // The invoice total uses the same hundredths conversion as the receipt total.
                var sprzedaz = (Math.Round(paymentInfo.TotalAmountVat, 2, MidpointRounding.AwayFromZero) * 100).ToString("F0");

                parameters.Clear();
                parameters.Add("to", sprzedaz);

                response = ExecuteCommand("trend", parameters);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                Logger.Info(string.Format("{0} - zakończona pomyślnie", transactionName));
            }
            catch (CashRegisterCommandException ex)
            {
                var isReponseExcption = ex.Reponse != null;

                var responseMessage = isReponseExcption ? ex.Reponse.Message : ex.Message;
                var responseDescription = isReponseExcption ? ex.Reponse.Description : string.Empty;

                var message = string.Format("Message='{0}', Description='{1}'", responseMessage, responseDescription);

                Logger.Error(message, ex);

                Cancel();

                Logger.Info(string.Format("{0} - zakończenie niepowodzeniem", transactionName));
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);

                Cancel();

                Logger.Info(string.Format("{0} - zakończenie niepowodzeniem", transactionName));
            }
        }

        /// <summary>
        /// Joins the lines with Lf and no trailing separator, so ["A","B"] becomes "A\nB". It sends
        /// them as one "tx" value. Failures are only logged.
        /// </summary>
        public override void CreateHeader(IList<string> headerLines)
        {
            try
            {
                var parameters = new Dictionary<string, string>();
                var lines = new StringBuilder();

                // An empty list produces an empty header text, which is still sent.
                var totalLines = headerLines.Count();

                for (var i = 0; i < totalLines; i++)
                {
                    var textArgsFormat = i + 1 == totalLines ? headerLines[i] : string.Format("{0}{1}", headerLines[i], Lf);
                    lines.AppendFormat(textArgsFormat);
                }

                var header = lines.ToString();

                parameters.Add("tx", header);

                // Lf is replaced with '|' only in the log message, not in the text sent.
                Logger.Info(string.Format("Programowanie nagłówka drukarki '{0}'", header.Replace(Lf, '|')));

                var response = ExecuteCommand("hdrset", parameters);

                if (!response.IsOk)
                    Logger.Info(string.Format("Wystąpił błąd podczas programowania nagłówka: Description = '{0}', Message = '{1}'",
                        response.Description, response.Message));
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Requests the daily report for today's local date. A failed response is only logged and
        /// does not cancel.
        /// </summary>
        public override void DailyReport()
        {
            try
            {
                var parameters = new Dictionary<string, string>();
                parameters.Add("da", DateTime.Now.ToString("yyyy-MM-dd"));

                Logger.Info("Wydruku raportu dobowego");

                var response = ExecuteCommand("dailyrep", parameters);

                if (!response.IsOk)
                    Logger.Info(string.Format("Wystąpił błąd podczas wydruku raportu dobowego: Description='{0}', Message='{1}'",
                      response.Description, response.Message));
            }
            catch (CashRegisterCommandException ex)
            {
                var isReponseExcption = ex.Reponse != null;

                var responseMessage = isReponseExcption ? ex.Reponse.Message : ex.Message;
                var responseDescription = isReponseExcption ? ex.Reponse.Description : string.Empty;

                var message = string.Format("Message='{0}', Description='{1}'", responseMessage, responseDescription);

                Logger.Error(message);

                Logger.Error("Wydruk raportu dobowego zakończony niepowodzeniem");

                // This catch runs only if ExecuteCommand itself throws
                // CashRegisterCommandException, since a failed response here is never thrown.
                Cancel();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);

                Logger.Error("Wydruk raportu dobowego zakończony niepowodzeniem");

                Cancel();
            }
        }

        /// <summary>
        /// Sends both dates as "yyyy-MM-dd", and the time of day is ignored. Unlike DailyReport, a
        /// failed response is thrown so that it leads to Cancel.
        /// </summary>
        public override void PeriodicReport(DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                var parameters = new Dictionary<string, string>();
                parameters.Add("fd", dateFrom.ToString("yyyy-MM-dd"));
                parameters.Add("td", dateTo.ToString("yyyy-MM-dd"));

                Logger.Info("Wydruku raportu okresowego");

                var response = ExecuteCommand("periodicrepbydates", parameters);

                if (!response.IsOk)
                    throw new CashRegisterCommandException(response);

                Logger.Info("Wydruk raportu okresowego zakończony pomyślnie");

            }
            catch (CashRegisterCommandException ex)
            {
                var isReponseExcption = ex.Reponse != null;

                var responseMessage = isReponseExcption ? ex.Reponse.Message : ex.Message;
                var responseDescription = isReponseExcption ? ex.Reponse.Description : string.Empty;

                var message = string.Format("Message='{0}', Description='{1}'", responseMessage, responseDescription);

                Logger.Error(message, ex);

                Logger.Error("Wydruk raportu okresowego zakończony niepowodzeniem");

                Cancel();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);

                Logger.Error("Wydruk raportu okresowego zakończony niepowodzeniem");

                Cancel();
            }
        }

        /// <summary>
        /// Maps the two-letter prefix from the printer to a symbol. Anything other than "va"
        /// through "vg" returns Unknow.
        /// </summary>
        private CashRegisterVatRateSymbol ConvertStringValueToVatRateSymbol(string vatName)
        {
            if (vatName == "va") return CashRegisterVatRateSymbol.A;
            if (vatName == "vb") return CashRegisterVatRateSymbol.B;
            if (vatName == "vc") return CashRegisterVatRateSymbol.C;
            if (vatName == "vd") return CashRegisterVatRateSymbol.D;
            if (vatName == "ve") return CashRegisterVatRateSymbol.E;
            if (vatName == "vf") return CashRegisterVatRateSymbol.F;
            if (vatName == "vg") return CashRegisterVatRateSymbol.G;

            return CashRegisterVatRateSymbol.Unknow;
        }

        /// <summary>
        /// The inverse of the mapping above. Any other symbol, including Unknow, returns an empty
        /// string.
        /// </summary>
        private string ConvertVatRateSymbolToStringValue(CashRegisterVatRateSymbol vatRateSymbol)
        {
            if (vatRateSymbol == CashRegisterVatRateSymbol.A) return "va";
            if (vatRateSymbol == CashRegisterVatRateSymbol.B) return "vb";
            if (vatRateSymbol == CashRegisterVatRateSymbol.C) return "vc";
            if (vatRateSymbol == CashRegisterVatRateSymbol.D) return "vd";
            if (vatRateSymbol == CashRegisterVatRateSymbol.E) return "ve";
            if (vatRateSymbol == CashRegisterVatRateSymbol.F) return "vf";
            if (vatRateSymbol == CashRegisterVatRateSymbol.G) return "vg";

            return string.Empty;
        }

        /// <summary>
        /// Sends form command 0 on the given form. It throws on failure, unlike
        /// ExecuteFormLineCommand, which returns the response.
        /// </summary>
        private void PrintBlankLine(int formId)
        {
            var parameters = new Dictionary<string, string> { { "fn", formId.ToString() }, { "cm", "0" } };
            var response = ExecuteCommand("formcmd", parameters);

            if (!response.IsOk)
                throw new CashRegisterCommandException(response);
        }

        /// <summary>
        /// The only path to the executor. Parameters may be null for commands that take none.
        /// </summary>
        private CashRegisterResponse ExecuteCommand(string mnemonic, IDictionary<string, string> parameters = null)
        {
            return _commandExecute.ExecuteCommand(mnemonic, parameters);
        }

        /// <summary>
        /// Builds one form line. "s1" is sent only for a non-empty value. Width and height go as
        /// "1" when the flag is set and "0" otherwise.
        /// </summary>
        private CashRegisterResponse ExecuteFormLineCommand(int formId, int lineId, string value = null,
            bool isDoubleWidth = false, bool isDoubleHeight = false)
        {
            IDictionary<string, string> parameters = new Dictionary<string, string>();

            const int noDoubleWidth = 0;
            const int oneDoubleWidth = 1;
            const int noDoubleHeight = 0;
            const int oneDoubleHeight = 1;

            var isDoubleWidthValue = isDoubleWidth ? oneDoubleWidth : noDoubleWidth;
            var isDoubleHeightValue = isDoubleHeight ? oneDoubleHeight : noDoubleHeight;

            if (!string.IsNullOrEmpty(value))
                parameters.Add("s1", value);

            parameters.Add("fn", formId.ToString());
            parameters.Add("fl", lineId.ToString());
            parameters.Add("sw", isDoubleWidthValue.ToString());
            parameters.Add("sh", isDoubleHeightValue.ToString());

            return ExecuteCommand("formline", parameters);
        }

        /// <summary>
        /// Produces three Lf-terminated lines (name, street, "zip city"), so the text ends with Lf.
        /// Accents are removed from the whole block at the end.
        /// </summary>
        private string GetPayerName(PayerInfo payer)
        {
            var payerName = new StringBuilder(1500);
            payerName.AppendFormat("{0}{1}", payer.Name, Lf);
            payerName.AppendFormat("{0}{1}", payer.Address.Street, Lf);
            payerName.AppendFormat("{0} {1}{2}", payer.Address.ZipCode, payer.Address.City, Lf);

            return StringHelper.RemoveAccent(payerName.ToString());
        }
    }
}
