/*
 * Lays out a one-page VAT invoice for a PaymentInfo and spells the gross total in Polish words.
 * The base class calls PrintDocumentObject for the page. It reads the seller, the payer and only
 * the first product, then stacks rows downward by calling GetPrintArea before every draw, so
 * NextLine only grows. GetTextTotalValue splits the whole part of the total into three-digit
 * groups. It passes each group, with its thousands level, to GetAmountText, which builds the
 * hundreds, tens, teen and unit words plus the inflected period word.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using GardaLia.Core.Entities;
using GardaLia.Devices.Properties;

namespace GardaLia.Devices.Printers
{
    internal class TerminalInvoicePrinting : TerminalBasePrinting<PaymentInfo>
    {
        protected override void PrintDocumentObject(PrintPageEventArgs printPage)
        {
            if (PrintObject == null)
            {
                return;
            }

            PayerInfo seller = PrintObject.Seller;
            AddressInfo sellerAddress = seller.Address;
            PayerInfo payer = PrintObject.Payer;
            AddressInfo payerAddress = payer.Address;
            var products = PrintObject.Products;
            // The line table and the totals use the first product only. First throws
            // InvalidOperationException when Products is empty, and a null Seller, Payer or
            // address throws on the reads above.
            var mainProduct = products.First();

            if (PageWidth == 0)
            {
                // Same one-time width rule as the other terminal layouts: it is computed from the
                // page bounds only while PageWidth is 0.
                PageWidth = printPage.PageBounds.Width - printPage.MarginBounds.Width / 2;
            }

            var centerFormat = new StringFormat(StringFormatFlags.LineLimit) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
            var nearFormat = new StringFormat(StringFormatFlags.LineLimit) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near };
            var farFormat = new StringFormat(StringFormatFlags.LineLimit) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Far };
        

            #region H E A D E R
            // Each GetPrintArea call adds its first argument to NextLine before it builds the
            // rectangle, so 10, 15 and 20 are the vertical gaps between rows. Margin 5 is the left
            // edge and 14 is the box height.
            var printSlot = GetPrintArea(10, 5, 14);
            printPage.Graphics.DrawString("FAKTURA VAT", MediumBoldFont, Brushes.Black, printSlot, centerFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(string.Format("Numer: {0}", PrintObject.DocumentNumber), SmallFont, Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(string.Format("Data sprzedaży: {0}", PrintObject.SellDate.ToShortDateString()), SmallFont, Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(string.Format("Data wystawienia: {0}", PrintObject.SellDate.ToShortDateString()), SmallFont,Brushes.Black,  printSlot, nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString("ORYGINAŁ", MediumBoldFont,Brushes.Black,printSlot, centerFormat);

            //Seller

            printSlot = GetPrintArea(20, 5, 14);
            printPage.Graphics.DrawString("Sprzedawca:", SmallBold,Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(seller.Name, MediumBoldFont,Brushes.Black, printSlot,centerFormat);

            // Joins zip, city and street with single spaces; a null part is formatted as empty
            // text.
            var locationString = string.Format("{0} {1} {2}", sellerAddress.ZipCode, sellerAddress.City, sellerAddress.Street);
            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(locationString, SmallFont,Brushes.Black, printSlot,centerFormat);

            printSlot = GetPrintArea(15, 5, 14);
            var nipString = string.Format("NIP {0}", seller.EuVat);
            printPage.Graphics.DrawString(nipString, SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(20, 5, 14);
            printPage.Graphics.DrawString("Nabywca:", SmallBold,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(payer.Name, MediumBoldFont,Brushes.Black, printSlot,centerFormat);

             locationString = string.Format("{0} {1} {2}", payerAddress.ZipCode, payerAddress.City, payerAddress.Street);
            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(locationString, SmallFont,Brushes.Black, printSlot, centerFormat);

            printSlot = GetPrintArea(15, 5, 14);
             nipString = string.Format("NIP {0}", payer.EuVat);
            printPage.Graphics.DrawString(nipString, SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(20, 5, 14);
            printPage.Graphics.DrawString("Forma płatności: Karta bankowa", SmallBold,Brushes.Black, printSlot,nearFormat);
            #endregion

            #region L I N E S
            printSlot = GetPrintArea(20, 5, 14);
             var col1 = string.Format("Nazwa  Ilość * Cena  Jedn. Brutto");
            printPage.Graphics.DrawString(col1, SmallBold,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
             col1 =string.Format("  Wart.Netto  Stawka  Podatek  Wart.Brutto");
            printPage.Graphics.DrawString(col1, SmallBold,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            col1 = string.Format("{0}  {1}   *     {2:N2}", mainProduct.ProductName, mainProduct.Quantity, mainProduct.PriceVat);
            printPage.Graphics.DrawString(col1, SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            // Tax is derived as gross minus net: AmountVat 123.00 and Amount 100.00 give 23.00.
            // The same value is reused in the rate table and in the totals row.
            var vatMoney = mainProduct.AmountVat - mainProduct.Amount;
            // P2 multiplies its argument by 100 and appends a percent sign, and N2 prints two
            // decimals with group separators, both in the current culture.
            col1 = string.Format("  {0:N2}         {1:P2}    {2:N2}      {3:N2}", mainProduct.Amount, mainProduct.VatPercent / 100, vatMoney, mainProduct.AmountVat);
            printPage.Graphics.DrawString(col1, SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(20, 5, 14);
            col1 = string.Format("Stawka   Wart. Netto   Wart. VAT   Wart.Brutto");
            printPage.Graphics.DrawString(col1, SmallBold,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            col1 = string.Format("{0:P2}     {1:N2}            {2:N2}           {3:N2}", mainProduct.VatPercent / 100, mainProduct.Amount, vatMoney, mainProduct.AmountVat);
            printPage.Graphics.DrawString(col1, SmallFont,Brushes.Black, printSlot,nearFormat);

            // A step of only 5 puts the dotted rule close under the rate row; the totals row and
            // the second rule follow at steps of 10 and 5.
            printSlot = GetPrintArea(5, 5, 14);
            printPage.Graphics.DrawString("...............................................................................", SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(10, 5, 14);
            col1 = string.Format("               {0:N2}            {1:N2}           {2:N2}", mainProduct.Amount, vatMoney, mainProduct.AmountVat);
            printPage.Graphics.DrawString(col1, SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(5, 5, 14);
            printPage.Graphics.DrawString("...............................................................................", SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString("Do zapłaty:", MediumBoldFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(10, 5, 14);
            // Far alignment puts the amount against the right edge of the slot, 10 units below the
            // label.
            printPage.Graphics.DrawString(string.Format("PLN {0:N2}", mainProduct.AmountVat), MediumBoldFont,Brushes.Black, printSlot, farFormat);

            printSlot = GetPrintArea(10, 5, 14);
            printPage.Graphics.DrawString("Słownie", SmallBold,Brushes.Black, printSlot,nearFormat);

            // The spelled amount comes from the same gross value that is printed as due.
            var moneyToPay = GetTextTotalValue(mainProduct.AmountVat);
            printSlot = GetPrintArea(10, 5, 14);
            printPage.Graphics.DrawString(moneyToPay, SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(25, 5, 14);
            printPage.Graphics.DrawString("Jan Kowalski", SmallFont, Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(45, 5, 14);
            printPage.Graphics.DrawString("..............................................................", SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(10, 5, 14);
            printPage.Graphics.DrawString("Imię, nazwisko podpis osoby uprawnionej do", SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(10, 5, 14);
            printPage.Graphics.DrawString("wystawienia faktury VAT", SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(45, 5, 14);
            printPage.Graphics.DrawString("..............................................................", SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(10, 5, 14);
            printPage.Graphics.DrawString("Imię, nazwisko podpis osoby uprawnionej do", SmallFont,Brushes.Black, printSlot,nearFormat);

            printSlot = GetPrintArea(10, 5, 14);
            printPage.Graphics.DrawString("odbioru faktury VAT", SmallFont,Brushes.Black, printSlot,nearFormat);

            // The footer is drawn at a point 40 units below the last slot's top rather than in a
            // slot, so NextLine is not advanced.
            printPage.Graphics.DrawString(DeviceRes.GardaLia, SmallFont,Brushes.Black, 10, NextLine + 40);
            #endregion
        }

        /// <summary>
        /// Spells the whole part of a decimal amount in Polish words and appends the cents as
        /// NN/100. For 1234.56, 1234 is padded to 001234, and the groups 234 (level 0) and 001
        /// (level 1) are spelled and prepended, giving ' tysiąc dwieście trzydzieści cztery
        /// 56/100'. Convert.ToInt64 throws OverflowException if the truncated value lies outside
        /// the long range.
        /// </summary>
        private string GetTextTotalValue(decimal invoiceTotalValue)
        {
            // Math.Truncate drops the fractional part toward zero, so -1.50 becomes -1 here while
            // the cents are taken from the absolute value.
            var amount = Convert.ToInt64(Math.Truncate(invoiceTotalValue));
            var amountInText = amount.ToString();

            #region Spellpreparation

            if (amount < 0)
            {
                // The leading minus is removed so the grouping sees digits only; the sign is added
                // back in the return.
                amountInText = amountInText.Substring(1, amountInText.Length - 1);
            }
            // Left-pads with zeros to a multiple of three so every group handed on has exactly
            // three characters: 45 becomes 045 and 1234 becomes 001234.
            while (amountInText.Length % 3 != 0)
            {
                amountInText = "0" + amountInText;
            }

            // size is fixed before the loop because amountInText loses three characters each pass.
            // Groups are taken from the right, and i is the thousands level passed to
            // GetAmountText.
            var size = amountInText.Length;
            var result = string.Empty;
            for (var i = 0; i < size / 3; i++)
            {
                var threeDigits = amountInText.Substring((amountInText.Length - 3), 3);
                amountInText = amountInText.Substring(0, (amountInText.Length - 3));
                result = GetAmountText(threeDigits, i) + result;
            }
            // Cents come from the absolute total: 7.05 gives 705, and remainder 5 is padded below
            // to 05. Convert.ToInt32 rounds any fraction of a cent to the nearest integer, with
            // ties to even.
            var cents = Math.Abs(invoiceTotalValue) * 100;
            var fixedCents = Convert.ToInt32(cents % 100);
            var centsStr = fixedCents.ToString();
            while (centsStr.Length < 2)
            {
                centsStr = "0" + centsStr;
            }

            #endregion

            // Each word carries its own leading space, so result starts with a space. A zero whole
            // part gives an empty result, so 0.40 yields ' 40/100'. Any negative total gets a '- '
            // prefix, including totals between -1 and 0.
            return (invoiceTotalValue < 0
                        ? "- "
                        : "")
                   + result + " " + centsStr + "/100";
        }

        /// <summary>
        /// Spells one three-digit group and appends the period word for its level: 0 for units, 1
        /// for thousands, 2 for millions and 3 for billions. input must be three digit characters.
        /// periods has four rows, so a level above 3 throws IndexOutOfRangeException.
        /// </summary>
        private static string GetAmountText(string input, int level)
        {
            #region arraysInit

            string[] ones = new[]
                                         {
                                             "", " jeden", " dwa", " trzy", " cztery", " pięć", " sześć", " siedem", " osiem",
                                             " dziewięć"
                                         };
            var elevens = new[]
                                            {
                                                " dziesięć", " jedenaście", " dwanaście", " trzynaście", " czternaście",
                                                " piętnaście", " szesnaście", " siedemnaście", " osiemnaście", " dziewiętnaście"
                                            };
            var dozens = new[]
                                         {
                                             "", "", " dwadzieścia", " trzydzieści", " czterdzieści", " pięćdziesiąt",
                                             " sześćdziesiąt", " siedemdziesiąt", " osiemdziesiąt", " dziewięćdziesiąt"
                                         };
            var hundreds = new[]
                                           {
                                               "", " sto", " dwieście", " trzysta", " czterysta", " pięćset", " sześćset",
                                               " siedemset", " osiemset", " dziewięćset"
                                           };
            // The columns hold the period form for exactly one, for a non-teen group ending in 2,
            // 3 or 4, and for every other count. Row 0 is empty, so units add no period word.
            var periods = new[,]
                                              {
                                                  {"", "", ""},
                                                  {" tysiąc", " tysiące", " tysięcy"},
                                                  {" milion", " miliony", " milionów"},
                                                  {" miliard", " miliardy", " miliardów"}
                                              };

            #endregion

            var output = string.Empty;
            // An all-zero group adds nothing, not even its period word, so 1000000 spells only '
            // milion'.
            if (input == "000")
            {
                return output;
            }

            #region StringAlignment

            // For exactly one, level 0 gives the unit word and higher levels give only the
            // singular period word, so 1000 reads ' tysiąc'.
            if (input == "001")
            {
                output = level == 0
                             ? ones[1]
                             : periods[level, 0];
            }
            else if (input.Substring(1, 1) == "1")
            {
                // A middle digit of 1 means 10–19, so elevens is indexed by the last digit and the
                // third period column is used: 312 at level 1 gives ' trzysta dwanaście tysięcy'.
                output = hundreds[Convert.ToInt32(input.Substring(0, 1))] +
                         elevens[Convert.ToInt32(input.Substring(2, 1))] + periods[level, 2] + output;
            }
            else if (input.Substring(1, 1) != "1")
            {
                // Outside the teens, a last digit of 2, 3 or 4 takes the second period column, so
                // 023 at level 1 gives ' dwadzieścia trzy tysiące'. Other last digits take the
                // third column, so 101 at level 1 gives ' sto jeden tysięcy'.
                if (input.Substring(2, 1) == "2" || input.Substring(2, 1) == "3" || input.Substring(2, 1) == "4")
                {
                    output = hundreds[Convert.ToInt32(input.Substring(0, 1))] +
                             dozens[Convert.ToInt32(input.Substring(1, 1))] + ones[Convert.ToInt32(input.Substring(2, 1))] +
                             periods[level, 1] + output;
                }
                else
                {
                    output = hundreds[Convert.ToInt32(input.Substring(0, 1))] +
                             dozens[Convert.ToInt32(input.Substring(1, 1))] + ones[Convert.ToInt32(input.Substring(2, 1))] +
                             periods[level, 2] + output;
                }
            }

            #endregion

            return output;
        }
    }
}
