/*
 * Draws a payment transaction confirmation. It prints the seller name and address, the terminal
 * and merchant identifiers, the ticket and reference numbers, the card data and amount, an
 * inverted customer banner, the authorization data, and the date and time. Rows are placed by
 * GetPrintArea, which advances the shared NextLine before returning a rectangle; a zero step
 * reuses the previous row, so a right-aligned value can sit beside left-aligned text. SellerInfo,
 * its Address and ResponseTransactionDetail are read without null checks, so a response lacking
 * any of them throws while printing.
 */
using System.Drawing;
using System.Drawing.Printing;
using GardaLia.Core.Entities;
using GardaLia.Devices.Properties;

namespace GardaLia.Devices.Printers
{
    internal class TerminalTransactiontPrinting : TerminalBasePrinting<McxCadResponseTransaction>
    {
        protected override void PrintDocumentObject(PrintPageEventArgs printPage)
        {
            if (PrintObject == null)
            {
                return;
            }

            if (PageWidth == 0)
            {
                // As in the other layouts, the width is set once from the first page while
                // PageWidth is 0; division binds before subtraction.
                PageWidth = printPage.PageBounds.Width - printPage.MarginBounds.Width / 2;
            }

            var centerFormat = new StringFormat(StringFormatFlags.LineLimit) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
            var nearFormat = new StringFormat(StringFormatFlags.LineLimit) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near };
            var farFormat = new StringFormat(StringFormatFlags.LineLimit) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Far };

            //header message
            Rectangle printSlot  = GetPrintArea(10, 5, 14);
            printPage.Graphics.DrawString(PrintObject.SellerInfo.Name, MediumBoldFont, Brushes.Black, printSlot, nearFormat);
            AddressInfo addreesInfo = PrintObject.SellerInfo.Address;
            McxCadResponseTransactionDetail responseDetails = PrintObject.ResponseTransactionDetail;
            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(addreesInfo.Street, MediumBoldFont, Brushes.Black, printSlot, nearFormat);
            
            // A zero step leaves NextLine unchanged, so the TID is right-aligned on the street's
            // row. The next call's step of 15 moves below both.
            printSlot = GetPrintArea(0, 5, 14);
            printPage.Graphics.DrawString(string.Format("TID: {0}", responseDetails.TerminalId), MediumBoldFont, Brushes.Black, printSlot, farFormat);

           
            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(string.Format("{0} {1}", addreesInfo.ZipCode, addreesInfo.City), MediumBoldFont, Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(string.Format("MID: {0}", responseDetails.Mid), MediumBoldFont, Brushes.Black, printSlot, nearFormat);


            printSlot = GetPrintArea(40, 5, 14);
            printPage.Graphics.DrawString(string.Format(DeviceRes.Bill, PrintObject.Ticket), MediumBoldFont, Brushes.Black, printSlot,farFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(string.Format(DeviceRes.NumberTransRef, responseDetails.ReferenceNumber), MediumBoldFont, Brushes.Black, printSlot, farFormat);

            printSlot = GetPrintArea(40, 10, 14);
            // Margin 10 indents the card block slightly more than the header rows, which use
            // margin 5.
            printPage.Graphics.DrawString(string.Format("{0}({1})", responseDetails.CardsetName, responseDetails.ReaderUsedToCardRead), MediumBoldFont, Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(15, 10, 14);
            printPage.Graphics.DrawString(string.Format("PAN: {0}", responseDetails.EncryptedPan), MediumBoldFont, Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(25, 10, 14);
            printPage.Graphics.DrawString(DeviceRes.TransactionType, MediumBoldFont, Brushes.Black, printSlot, nearFormat);

            // A zero step again shares a row: the amount is right-aligned beside the transaction
            // type label.
            printSlot = GetPrintArea(0, 10, 14);
            printPage.Graphics.DrawString(string.Format("{0:N2} PLN", responseDetails.Amount), MediumBoldFont, Brushes.Black, printSlot, farFormat);

            printSlot = GetPrintArea(35, 0, 20);
            // The slot is filled black first and the text is drawn in white over it. Swapping
            // these two calls would paint over the text. Margin 0 and height 20 make the band full
            // width and taller than the other rows.
            printPage.Graphics.FillRectangle(Brushes.Black, printSlot);
            printPage.Graphics.DrawString(DeviceRes.BillCustomer, MediumBoldFont, Brushes.White, printSlot, centerFormat);

            printSlot = GetPrintArea(35, 5, 14);
            printPage.Graphics.DrawString(string.Format("{0} ({1}) {2}", DeviceRes.AuthCode, responseDetails.AuthorizationCodeSource, responseDetails.AuthCode), MediumBoldFont, Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(15, 5, 14);
            printPage.Graphics.DrawString(string.Format("AID: {0}", responseDetails.Aid), MediumBoldFont, Brushes.Black, printSlot, nearFormat);

            printSlot = GetPrintArea(35, 5, 14);
            printPage.Graphics.DrawString(string.Format("{0}: {1}", DeviceRes.BillDate, responseDetails.Date.ToShortDateString()), MediumBoldFont, Brushes.Black, printSlot, nearFormat);
            // Reuses the date's slot with far alignment, so the time is right-aligned on the date
            // row; HH:mm:ss gives 24-hour time.
            printPage.Graphics.DrawString(string.Format("{0}: {1:HH:mm:ss}", DeviceRes.BillTime, responseDetails.Date), MediumBoldFont, Brushes.Black, printSlot, farFormat);
            
            //podpis w stopce
            printPage.Graphics.DrawString(DeviceRes.GardaLia, SmallFont, Brushes.Black, 10, NextLine + 40);
        }
    }
}
