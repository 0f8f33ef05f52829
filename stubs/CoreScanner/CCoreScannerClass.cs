// Stand-in for the Zebra/Motorola CoreScanner SDK (Interop.CoreScanner, class CCoreScannerClass):
// the members GardaLia.Devices.MotorolaDs4208 calls. No scanner is attached here: Open answers
// for one virtual scanner, GetScanners lists it and ExecCommand accepts the opcodes the device
// class sends, so a session runs without hardware; no barcode ever arrives, so BarcodeEvent is never raised.

namespace CoreScanner
{
    /// <summary>
    /// Handler of a barcode event: the event type and the scan data as XML.
    /// </summary>
    public delegate void _ICoreScannerEvents_BarcodeEventEventHandler(short eventType, ref string pscanData);

    /// <summary>
    /// The CoreScanner service client.
    /// </summary>
    public class CCoreScannerClass
    {
        /// <summary>
        /// Status returned on success.
        /// </summary>
        private const int StatusSuccess = 0;

        /// <summary>
        /// Status returned while the client is not open.
        /// </summary>
        private const int StatusNotOpen = 1;

        /// <summary>
        /// Status returned for an opcode the client does not know.
        /// </summary>
        private const int StatusNotSupported = 2;

        /// <summary>
        /// Id of the one virtual scanner.
        /// </summary>
        private const int ScannerId = 1;

        private bool _isOpen;

        /// <summary>
        /// Raised for each barcode a scanner reads; the virtual scanner reads none.
        /// </summary>
        public event _ICoreScannerEvents_BarcodeEventEventHandler BarcodeEvent;

        /// <summary>
        /// Opens the client for the given scanner types. Fails when no scanner type is given.
        /// </summary>
        public void Open(int appHandle, short[] sfScannerTypes, short lScannerTypes, out int status)
        {
            _isOpen = sfScannerTypes != null && lScannerTypes > 0 && sfScannerTypes.Length >= lScannerTypes;
            status = _isOpen ? StatusSuccess : StatusNotOpen;
        }

        /// <summary>
        /// Lists the scanners found: the one virtual scanner, written to the first entry of the id list.
        /// </summary>
        public void GetScanners(out short numberOfScanners, int[] sfScannerIDList, out string outXML, out int status)
        {
            if (!_isOpen)
            {
                numberOfScanners = 0;
                outXML = string.Empty;
                status = StatusNotOpen;
                return;
            }

            numberOfScanners = 1;
            sfScannerIDList[0] = ScannerId;
            outXML = string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><scanners><scanner type=\"SNAPI\"><scannerID>{0}</scannerID><modelnumber>DS4208</modelnumber></scanner></scanners>", ScannerId);
            status = StatusSuccess;
        }

        /// <summary>
        /// Runs a command: register for events (1001), pull trigger (2011) and release trigger (2012).
        /// </summary>
        public void ExecCommand(int opcode, ref string inXML, out string outXML, out int status)
        {
            outXML = string.Empty;

            if (!_isOpen)
            {
                status = StatusNotOpen;
                return;
            }

            switch (opcode)
            {
                case 1001:
                case 2011:
                case 2012:
                    status = StatusSuccess;
                    break;
                default:
                    status = StatusNotSupported;
                    break;
            }
        }
    }
}
