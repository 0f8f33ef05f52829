/*
 * Produces numbers and amount text for sale documents. GetInvoiceNumber reads every non-deleted
 * invoice number through an NHibernate session and returns the next number for the current year.
 * GetTextTotalValue spells a decimal amount in Polish words: GetAmountText converts three-digit
 * groups of the whole part, and the hundredths are appended as NN/100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using GardaLia.Hotel.Dal;
using NHibernate;
using NHibernate.Criterion;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Repositories;

namespace GardaLia.Hotel.Dal
{
    public static class SaleDocumentHelper
    {
        public static string GetReciptNumber()
        {
            return "1";
        }

        public static string GetInvoiceNumber()
        {
            var result = string.Empty;
            ITransaction tx = null;

            try
            {
                using (var session = SessionManager.OpenSession())
                {
                    tx = session.BeginTransaction();
                    
                    IList<string> invoiceNumbers = session.QueryOver<InvoiceHeader>()
                                               .Where(c => c.IsDeleted == false)
                                               .Select(c => c.Number)
                                               .List<string>();

                    int currentYear = DateTime.Now.Year;
                    List<int> numbers = new List<int>();

                    foreach (var number in invoiceNumbers)
                    {
                        // Numbers are read as number/year. A number or year part that does not
                        // parse as an int makes that invoice be skipped.
                        string[] splitedNumbers = number.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                        int tempNo;
                        if (int.TryParse(splitedNumbers[1], out tempNo))
                        {
                            if (tempNo == currentYear)
                            {
                                if (int.TryParse(splitedNumbers[0], out tempNo))
                                {
                                    numbers.Add(tempNo);
                                }
                            }
                        }
                    }

                    numbers.Sort();
                    // Sorting makes Last the largest number for this year. With current year Y,
                    // the numbers 3/Y, 12/Y and 40/(Y-1) give 13/Y; with no numbers for Y the
                    // result is 1/Y.
                    int lastNumber = numbers.Count == 0 ? 1 : numbers.Last() + 1;

                    result = string.Format("{0}/{1}", lastNumber, currentYear);
                    tx.Commit();
                }

                return result;
            }
            catch (Exception e)
            {
                // Any failure rolls back the open transaction, logs the error and returns the
                // empty string, so an empty result signals failure.
                if (tx != null)
                {
                    tx.Rollback();
                }

                _logger.Error(e.Message, e);

                return result;
            }
        }

        private static ILog _logger = LogManager.GetLogger(typeof(SaleDocumentHelper));

        public static string GetTextTotalValue(decimal invoiceTotalValue)
        {
            // Only the digits of the magnitude are spelled. The sign is removed here and written
            // back as a leading "- " at the end.
            long zl = Convert.ToInt64(Math.Truncate(invoiceTotalValue));
            string sl = zl.ToString();
            if (zl < 0)
            {
                sl = sl.Substring(1, sl.Length - 1);
            }

            // Left-padding to a multiple of three gives each loop pass one whole group; for
            // example, 1234 becomes 001234.
            while (sl.Length % 3 != 0)
            {
                sl = "0" + sl;
            }

            int l = sl.Length;
            string X;
            string xtext = "";
            for (int n = 0; n < l / 3; n++)
            {
                X = sl.Substring(sl.Length - 3, 3);
                sl = sl.Substring(0, sl.Length - 3);
                // Groups are taken from the right, with n as the group level, so each text is
                // prepended. For 1234, 234 at level 0 gives dwieście trzydzieści cztery, and 001
                // at level 1 gives tysiąc.
                xtext = GetAmountText(X, n) + xtext;
            }
            decimal gr = (Math.Abs(invoiceTotalValue) * 100);
            // The hundredths are the last two digits of the absolute amount times 100: 1234.56
            // gives 56, and 1234.05 gives 5, which is padded to 05.
            int intgr = Convert.ToInt32(gr % 100);
            string stgr = intgr.ToString();
            while (stgr.Length < 2)
            {
                stgr = "0" + stgr;
            }
           
            // For 1234.56 this returns " tysiąc dwieście trzydzieści cztery 56/100"; the leading
            // space comes from the word tables.
            return (invoiceTotalValue < 0 ? "- " : "") + xtext + " " + stgr + "/100";
        }

       

        /// <summary>
        /// Spells one three-digit group at level 0 to 3. The level picks the thousand, million or
        /// billion word from grupy, and every word carries its own leading space.
        /// </summary>
        static string GetAmountText(string input, int level)
        {
            string[] jedn = new[] { "", " jeden", " dwa", " trzy", " cztery", " pięć", " sześć", " siedem", " osiem", " dziewięć" };
            string[] nast = new[] { " dziesięć", " jedenaście", " dwanaście", " trzynaście", " czternaście", " piętnaście", " szesnaście", " siedemnaście", " osiemnaście", " dziewiętnaście" };
            string[] dzies = new[] { "", "", " dwadzieścia", " trzydzieści", " czterdzieści", " pięćdziesiąt", " sześćdziesiąt", " siedemdziesiąt", " osiemdziesiąt", " dziewięćdziesiąt" };
            string[] setki = new[] { "", " sto", " dwieście", " trzysta", " czterysta", " pięćset", " sześćset", " siedemset", " osiemset", " dziewięćset" };
            string[,] grupy = { { "", "", "" }, { " tysiąc", " tysiące", " tysięcy" }, { " milion", " miliony", " milionów" }, { " miliard", " miliardy", " miliardów" } };
            string temp = string.Empty;
            if (input == "000") return temp;
            // A group equal to one uses the bare group word at higher levels; for example, 001 at
            // level 1 gives tysiąc without jeden.
            if (input == "001")
            {
                if (level == 0)
                    temp = jedn[1];
                else
                    temp = grupy[level, 0];
            }
            else
                switch (input.Substring(1, 1))
                {
                    // A tens digit of 1 means 10 to 19, taken from nast by the units digit, and
                    // this branch uses the third group form: 312 at level 1 gives trzysta
                    // dwanaście tysięcy.
                    case "1":
                        {
                            temp = setki[Convert.ToInt32(input.Substring(0, 1))] + nast[Convert.ToInt32(input.Substring(2, 1))] + grupy[level, 2] + temp;
                            break;
                        }
                    default:
                        {
                            // Hundreds, tens and units are joined. A units digit of 2, 3 or 4
                            // picks the second group form and any other digit the third: 234 at
                            // level 1 gives dwieście trzydzieści cztery tysiące, and 025 gives
                            // dwadzieścia pięć tysięcy.
                            temp = setki[Convert.ToInt32(input.Substring(0, 1))] +
                                   dzies[Convert.ToInt32(input.Substring(1, 1))] +
                                   jedn[Convert.ToInt32(input.Substring(2, 1))] + grupy[level,
                                                                                        input.Substring(2, 1) == "2" || input.Substring(2, 1) == "3" || input.Substring(2, 1) == "4"
                                                                                            ? 1
                                                                                            : 2] + temp;
                            break;
                        }
                }
            return temp;
        }
    }
}
