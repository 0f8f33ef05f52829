/*
 * Picks the kiosk printer from the 'kioskPrinter' app setting. It throws
 * ConfigurationErrorsException when the key is missing or empty, or when the value names no known
 * printer.
 */
using System.Configuration;
using GardaLia.Core;

namespace GardaLia.Devices.Printers
{
    public class PrinterFactory
    {
        public static IKioskPrinter GetPrinter()
        {
            var printerName = ConfigurationManager.AppSettings["kioskPrinter"];
            if (string.IsNullOrEmpty(printerName))
            {
                throw new ConfigurationErrorsException("Brak klucza 'kioskPrinter' dotyczącego zamontowanej drukarki kiosku");
            }
            // Values are compared after ToLower, so 'DefaultPrinter' and 'DEFAULTPRINTER' both
            // select the same printer; each printer type needs its own branch here.
            if (printerName.ToLower() == "defaultprinter")
            {
                return new DefaultPrinter();
            }
            if (printerName.ToLower() == "posnetthermalhd")
            {
                return new PosnetThermalHD();
            }
            throw new ConfigurationErrorsException(string.Format("Implementacja drukarki '{0}' nie istnieje w systemie", printerName));
        }
    }
}
