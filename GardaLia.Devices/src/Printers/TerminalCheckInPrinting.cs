/*
 * Prints a check-in slip for a booking: a centered reception title, the current date, the guest
 * name, the stay dates, the room name and floor, a centered greeting and a footer. Before each
 * draw, GetPrintArea advances the shared NextLine, so the rows come out in call order. The footer
 * is placed 50 units below the last slot.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using GardaLia.Core.Entities;
using GardaLia.Devices.Properties;

namespace GardaLia.Devices.Printers
{

    internal class TerminalCheckInPrinting : TerminalBasePrinting<BookingInfo>
    {
        protected override void PrintDocumentObject(PrintPageEventArgs printPage)
        {
            if (PrintObject == null)
            {
               return;
            }

            if (PageWidth == 0)
            {
                // Width is computed only while PageWidth is still 0, so a value set on an earlier
                // print stays with this instance. Division binds first: page 300 and margin 200
                // give 300 - 100 = 200.
                PageWidth = printPage.PageBounds.Width - printPage.MarginBounds.Width / 2;
            }

            // The base class resets NextLine to 0 just before this call, so this 30-high, margin-0
            // title slot starts at 30.
            var printSlot = GetPrintArea(30,0,30);
            var centerFormat = new StringFormat(StringFormatFlags.LineLimit) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
            var nearFormat = new StringFormat(StringFormatFlags.LineLimit) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near };

            // Recepcja
            printPage.Graphics.DrawString(DeviceRes.ReceptionTerminal, BoldFont, Brushes.Black, printSlot, centerFormat);

            // Data
            var date = DateTime.Now;
            printSlot = GetPrintArea(40, 10, 14);
            // DateTime.Now is read when the page is drawn, and DeviceRes.Date supplies the format.
            printPage.Graphics.DrawString(string.Format(DeviceRes.Date, date), SmallFont, Brushes.Black, printSlot, nearFormat);

            //GoŚĆ
            printSlot = GetPrintArea(20, 10, 14);
            printPage.Graphics.DrawString(string.Format(DeviceRes.Guest, PrintObject.GuestName), SmallFont, Brushes.Black, printSlot, nearFormat);

            //data zamelowania
            printSlot = GetPrintArea(20, 10, 14);
            printPage.Graphics.DrawString(string.Format(DeviceRes.CheckInDate, PrintObject.DateFrom), SmallFont, Brushes.Black, printSlot, nearFormat);

            //data wymeldowania
            printSlot = GetPrintArea(20, 10, 14);
            printPage.Graphics.DrawString(string.Format(DeviceRes.CheckOutDate, PrintObject.DateTo), SmallFont, Brushes.Black, printSlot, nearFormat);

            // pokój
            printSlot = GetPrintArea(20, 10, 14);
            // Only the first entry of Room.Names is printed. First throws when Names is empty, and
            // a null Room or LockerKey throws here or on the floor line.
            printPage.Graphics.DrawString(string.Format(DeviceRes.Room, PrintObject.Room.Names.First().Value), SmallFont, Brushes.Black, printSlot, nearFormat);


            // piętro
            printSlot = GetPrintArea(20, 10, 14);
            printPage.Graphics.DrawString(string.Format(DeviceRes.Floor, PrintObject.Room.LockerKey.Floor), SmallFont, Brushes.Black, printSlot, nearFormat);

            //miłego dnia
            printSlot = GetPrintArea(30, 0, 25);
            printPage.Graphics.DrawString(DeviceRes.Greetings, BoldFont, Brushes.Black, printSlot, centerFormat);


            //podpis w stopce
            printPage.Graphics.DrawString(DeviceRes.GardaLia, SmallFont, Brushes.Black, 10, NextLine + 50);
        }
    }
}
