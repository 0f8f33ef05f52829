using System;

namespace GardaLia.Devices.EventArguments
{
    /// <summary>
    /// Carries the barcode text decoded from a scanner read to event subscribers.
    /// </summary>
    public class BarcodeReadEventArgs : EventArgs
    {
        public BarcodeReadEventArgs(string barcode)
        {
            Barcode = barcode;
        }

        public string Barcode { get; private set; }
    }
}
