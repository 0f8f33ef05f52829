/*
 * Turns raw terminal replies into response objects. Each reply byte between the leading STX and
 * the ETX is written as the decimal text of its value, so the field separator FS (0x1C) shows up
 * as "28" and the text is split there. Each field is then rebuilt by reading its digits two at a
 * time as character codes. The status, begin and finalize readers share this decoding, and the
 * finalize reader also passes the raw bytes from index 9 onward to a comma-separated detail
 * parser. A byte other than ASCII '0' at index 4 is treated as a failed reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Devices.Helpers;

namespace GardaLia.Devices.Mcx
{
    internal class McxCadResponseConverter
    {
        /// <summary>
        /// Reads a status reply into function, response status and transaction status. Bytes after
        /// ETX, such as the zero padding of the receive buffer, are ignored.
        /// </summary>
        public McxCadResponse ToResponse(byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                return new McxCadResponse("No data to format response");
            }

            //Error occured. The message wirth Error said in server mannual. 
            //Second byte is the length of Error string + 4 do not know why.
            if (response[4] != 0x30)
            {
                // The whole buffer, padding included, is decoded as ASCII and becomes the error
                // message.
                return new McxCadResponse(Encoding.ASCII.GetString(response));
            }

            StringBuilder sb = new StringBuilder();
            int i;
            // Starts at 1 to skip STX. StringBuilder.Append(byte) writes the number in decimal, so
            // '2' (0x32) becomes "50" and FS becomes "28".
            for (i = 1; i < response.Length; i++)
            {
                if (response[i] == 0x03) //ETX - koniec wiadomości
                {
                    break;
                }

                sb.Append(response[i]);
            }

            // Example: a body starting '2','0',FS gives "5048" then "28", so the first field is
            // "5048".
            string[] answear = sb.ToString().Split(new[] { "28" }, StringSplitOptions.None);
            if (answear.Length == 0)
            {
                return new McxCadResponse("Invalid split response result");
            }

            // GetResponseByteValue("5048") reads "50" and "48" as '2' and '0', then parses "20",
            // so the function value is 20.
            var function = (McxCadFunction)GetResponseByteValue(answear[0]);
            var responseStatus = (McxCadResponseStatus)GetResponseByteValue(answear[1]);
            // The transaction status field is parsed as hexadecimal, so the characters "1A" give
            // 0x1A = 26.
            var transactionStatus = (McxCadTransactionStatus)GetResponseByteValue(answear[2], NumberStyles.HexNumber);
            return new McxCadResponse(responseStatus, transactionStatus, function);
        }

        /// <summary>
        /// Uses the same decoding as ToResponse for the reply to Begin, which has no transaction
        /// status field, so only function and response status are read.
        /// </summary>
        public McxCadResponse ToResponseTransactionBegin(byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                return new McxCadResponse("No data to format response");
            }

            //Error occured. The message wirth Error said in server mannual. 
            //Second byte is the length of Error string + 4 do not know why.
            if (response[4] != 0x30)
            {
                return new McxCadResponse(Encoding.ASCII.GetString(response));
            }

            StringBuilder sb = new StringBuilder();
            int i;
            for (i = 1; i < response.Length; i++)
            {
                if (response[i] == 0x03) //ETX - koniec wiadomości
                {
                    break;
                }

                sb.Append(response[i]);
            }

            string[] answear = sb.ToString().Split(new[] { "28" }, StringSplitOptions.None);
            if (answear.Length == 0)
            {
                return new McxCadResponse("Invalid split response result");
            }

            var function = (McxCadFunction)GetResponseByteValue(answear[0]);
            var responseStatus = (McxCadResponseStatus)GetResponseByteValue(answear[1]);
            return new McxCadResponse(responseStatus, function);
        }

        /// <summary>
        /// Only emptiness is checked. Any non-empty buffer yields a Success batch summary without
        /// its bytes being read, and null or empty input gives null.
        /// </summary>
        public McxCadResponseBatchSummary ToResponseBatchSummary(byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                return null;
            }

            var batchResponse = new McxCadResponseBatchSummary(McxCadResponseStatus.Success, McxCadFunction.BatchSummary);
            return batchResponse;
        }

        /// <summary>
        /// Reads the reply to the closing command. A non-'0' byte at index 4 yields an empty
        /// transaction. Fields 0 to 4 are function, response, transaction type, result and ticket.
        /// Ticket and detail are filled only for Accepted results, so callers see a null detail
        /// otherwise.
        /// </summary>
        public McxCadResponseTransaction ToResponseTransactionFinalize(byte[] response)
        {
            if (response[4] != 0x30)
            {
                return new McxCadResponseTransaction();
            }

            McxCadResponseTransaction trans = new McxCadResponseTransaction { SellerInfo = TransactionPrintingStub.Seller };
            StringBuilder sb = new StringBuilder();

            // Collects the raw detail bytes while the same loop builds the decimal text for the
            // field split.
            var transactionDetail = new List<byte>();
            int i;
            for (i = 1; i < response.Length; i++)
            {
                if (response[i] == 0x03) //ETX - koniec wiadomości
                {
                    break;
                }

                if (i >= 9)
                {
                    //first is stx (1), then length (4 bytes) 
                    //    and at the end there should be lrc or bcc number next to 0x03 - total is 10 bytes
                    transactionDetail.Add(response[i]);
                }

                sb.Append(response[i]);
            }

            string[] answear = sb.ToString().Split(new[] { "28" }, StringSplitOptions.None);
            trans.Function = (McxCadFunction)GetResponseByteValue(answear[0]);
            trans.Response = (McxCadResponseStatus)GetResponseByteValue(answear[1]);
            trans.TransactionType = GetResponseByteValue(answear[2]);
            trans.TransactionResult = (McxCadTransactionResult)GetResponseByteValue(answear[3]);
            if (trans.TransactionResult != McxCadTransactionResult.Accepted)
            {
                return trans;
            }

            // The ticket is decoded the same way and parsed as a long, so "4953" gives "15", which
            // is 15.
            trans.Ticket = GetResponseLongValue(answear[4]);
            trans.ResponseTransactionDetail = GetResponseTransactionDetail(transactionDetail.ToArray());
            return trans;
        }

        /// <summary>
        /// Decodes the detail as ASCII, splits it on commas and reads the fields by position. With
        /// fewer than 22 fields this throws IndexOutOfRangeException. Empty fields 9, 16 and 18
        /// become 0, but field 8 must hold a number.
        /// </summary>
        private McxCadResponseTransactionDetail GetResponseTransactionDetail(byte[] bytes)
        {
            string asciiResult = Encoding.ASCII.GetString(bytes);
            string[] transactionDetails = asciiResult.Split(new[] { "," }, StringSplitOptions.None);
            var detail = new McxCadResponseTransactionDetail();
            detail.AuthCode = transactionDetails[0];
            detail.ServerMessage = transactionDetails[1];
            detail.Mid = transactionDetails[2];
            detail.CardNumber = transactionDetails[3];
            // Fields 4 and 5 hold the date and the time, which GetDateTimeValue combines.
            detail.Date = GetDateTimeValue(transactionDetails[4], transactionDetails[5]);
            detail.CardsetName = transactionDetails[6];
            detail.ReaderUsedToCardRead = transactionDetails[7];
            detail.TerminalId = long.Parse(transactionDetails[8]);
            detail.AuthorizationMessage = string.IsNullOrEmpty(transactionDetails[9]) ? 0 : long.Parse(transactionDetails[9]);
            detail.AuthCode = transactionDetails[10];
            // Field 11 is the amount in minor units.
            detail.Amount = GetTerminalAmount(transactionDetails[11]);
            string cardholder = transactionDetails[12];
            var status = McxCardholderAuthorization.Unknown;
            // "@" maps to None and "A" maps to OnLineAuthorized. Any other value stays
            // Unknown.
            if (cardholder == "@")
            {
                status = McxCardholderAuthorization.None;
            }

            if (cardholder == "A")
            {
                status = McxCardholderAuthorization.OnLineAuthorized;
            }

            detail.CardholderAuth = status;
            detail.Atc = transactionDetails[13];
            detail.Tc = transactionDetails[14];
            detail.Aid = transactionDetails[15];
            detail.PrepaidBonusPoints = string.IsNullOrEmpty(transactionDetails[16]) ? 0 : long.Parse(transactionDetails[16]);
            detail.ReferenceNumber = string.IsNullOrEmpty(transactionDetails[18]) ? 0 : long.Parse(transactionDetails[18]);
            detail.EncryptedPan = transactionDetails[19];
            detail.Tvr = transactionDetails[20];
            detail.Tsi = transactionDetails[21];
            return detail;
        }

        /// <summary>
        /// Splits off the last two digits and rejoins them with the current culture's currency
        /// decimal separator, so decimal.Parse, which uses the same culture, reads them as cents.
        /// For example, "12345" becomes 123, separator, 45, which is 123.45. Input shorter than two
        /// characters throws in Substring.
        /// </summary>
        private decimal GetTerminalAmount(string parseValue)
        {
            //In moneybox encoding last 2 numbers are cents 
            string dollars = parseValue.Substring(0, parseValue.Length - 2);
            string cents = parseValue.Substring(parseValue.Length - 2, 2);
            string complateAmount = string.Format("{0}{1}{2}", dollars, System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator, cents);
            return decimal.Parse(complateAmount);
        }

        /// <summary>
        /// Expects the date as year.month.day with dots and the time as hour:minute:second. A
        /// missing part throws IndexOutOfRangeException, and bad values throw from int.Parse or the
        /// DateTime constructor.
        /// </summary>
        private DateTime GetDateTimeValue(string datePart, string timePart)
        {
            string[] splitDate = datePart.Split(new[] { "." }, StringSplitOptions.None);
            int year = int.Parse(splitDate[0]);
            int month = int.Parse(splitDate[1]);
            int day = int.Parse(splitDate[2]);

            string[] splitTime = timePart.Split(new[] { ":" }, StringSplitOptions.None);
            int hour = int.Parse(splitTime[0]);
            int minute = int.Parse(splitTime[1]);
            int second = int.Parse(splitTime[2]);

            var result = new DateTime(year, month, day, hour, minute, second);
            return result;
        }

        /// <summary>
        /// Reverses the decimal-text encoding: each two-digit pair is a character code, and the
        /// rebuilt string is parsed as a long.
        /// </summary>
        private long GetResponseLongValue(string parseValue)
        {
            StringBuilder value = new StringBuilder();

            for (int i = 0; i < parseValue.Length; i += 2)
            {
                var b = byte.Parse(parseValue.Substring(i, 2));
                value.Append((char)b);
            }

            return long.Parse(value.ToString());
        }

        /// <summary>
        /// Each two-digit pair is parsed as a character code, and the rebuilt string is parsed as a
        /// byte in the given style. An odd-length field throws in Substring, and a value over 255
        /// throws OverflowException.
        /// </summary>
        private byte GetResponseByteValue(string parseValue, NumberStyles numberStyle = NumberStyles.Integer)
        {
            StringBuilder value = new StringBuilder();

            for (int i = 0; i < parseValue.Length; i += 2)
            {
                var b = byte.Parse(parseValue.Substring(i, 2));
                value.Append((char)b);
            }

            var result = byte.Parse(value.ToString(), numberStyle);
            return result;
        }
    }
}
