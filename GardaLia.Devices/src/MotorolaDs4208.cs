/*
 * Wraps a CoreScanner connection so that a software trigger pull delivers the scanned barcode
 * through the BarcodeRead event. Connect opens the CoreScanner service, registers for events and
 * records the detected scanner IDs. PullTrigger connects if needed and sends the pull command to
 * the first detected scanner. The service calls HandlerScannerBarcodeRead with XML, which is
 * decoded from hex tokens into text, raised as BarcodeRead and followed by a trigger release.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using CoreScanner;
using GardaLia.Devices.EventArguments;

namespace GardaLia.Devices
{
    public class MotorolaDs4208 : Device
    {
        private const Int32 RegisterEventsCommand = 1001;
        private const Int32 PullTriggerCommand = 2011;
        private const Int32 RealaseTriggerCommand = 2012;

        private bool _isConnected;

        private readonly List<Int16> _scannerTypes;

        public event EventHandler<BarcodeReadEventArgs> BarcodeRead;

        /// <summary>
        /// Filled by GetScanners in DetectScanners; ScannerId reads slot 0, which stays 0 until
        /// detection fills it.
        /// </summary>
        private readonly Int32[] _detectedScanners;
        private readonly CCoreScannerClass _scanner;

        public MotorolaDs4208()
        {
            // Scanner type 1 asks the CoreScanner service for scanners of every type.
            _scannerTypes = new List<Int16> { 1 };
            _detectedScanners = new Int32[255];
            _scanner = new CCoreScannerClass();
            _scanner.BarcodeEvent += HandlerScannerBarcodeRead;
        }

        /// <exception cref="InvalidOperationException">Device not connected</exception>
        public void Connect()
        {
            // Returns at once when already connected, so PullTrigger can call it every time.
            if (_isConnected)
                return;

            Int32 status;
            _scanner.Open(0, _scannerTypes.ToArray(),1, out status);
            _isConnected = status == 0;

            // Both run before the status check; RegisterScannerEvents does nothing when Open
            // failed, while DetectScanners still queries the service.
            RegisterScannerEvents();
            DetectScanners();

            if (!_isConnected)
                throw new InvalidOperationException(string.Format("Nie można podłączyć się ze skanerem {0}", "MotrolaDs4208"));
        }

        public void PullTrigger()
        {
            Connect();
            var inputXml = string.Format("<inArgs><scannerID>{0}</scannerID></inArgs>", ScannerId);
            ExecuteScannerCommand(PullTriggerCommand, inputXml);
        }

        public void ReleaseTrigger()
        {
            var inputXml = string.Format("<inArgs><scannerID>{0}</scannerID></inArgs>", ScannerId);
            ExecuteScannerCommand(RealaseTriggerCommand, inputXml);
        }

        private void ExecuteScannerCommand(int commandId, string inputXml)
        {
            // Commands are dropped silently while not connected, and the status and output XML of
            // a sent command are not examined.
            if (!_isConnected)
                return;

            string outputXml;
            Int32 status;
            _scanner.ExecCommand(commandId, ref inputXml, out outputXml, out status);
        }

        private void RegisterScannerEvents()
        {
            if (!_isConnected)
                return;

            var inputXml = "<inArgs><cmdArgs><arg-int>1</arg-int><arg-int>1</arg-int></cmdArgs></inArgs>";
            ExecuteScannerCommand(RegisterEventsCommand, inputXml);
        }

        private void DetectScanners()
        {
            Int16 numberOfScanners;
            Int32 status;
            string outXml;
            _scanner.GetScanners(out numberOfScanners, _detectedScanners, out outXml, out status);
        }

        private void HandlerScannerBarcodeRead(Int16 eventType, ref string pscanData)
        {
            var xmlDocument = new XmlDocument();
            // A null resolver stops LoadXml from fetching external resources referenced by the
            // event XML.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(pscanData);

            var rootElement = xmlDocument.DocumentElement;
            if (rootElement == null)
                return;

            var barcodeElements = rootElement.GetElementsByTagName("datalabel");
            var barcodeElement = barcodeElements.Item(0);
            if (barcodeElement == null)
                return;

            var barcodeBuilder = new StringBuilder();
            // datalabel holds space-separated hex tokens, and reading stops at the first empty
            // token. Example: "0x31 0x32 0x33" yields "123".
            var bcPart = barcodeElement.InnerText.Split(' ');
            var barcodeParts = bcPart.TakeWhile(part => !string.IsNullOrEmpty(part));
            foreach (var code in barcodeParts)
                barcodeBuilder.Append((char)Convert.ToInt32(code, 16));

            var barcode = barcodeBuilder.ToString();
            // When nothing subscribes to BarcodeRead, the method returns before ReleaseTrigger.
            if (string.IsNullOrEmpty(barcode) || BarcodeRead == null)
                return;

            BarcodeRead(this, new BarcodeReadEventArgs(barcode));

            ReleaseTrigger();
        }

        private int ScannerId
        {
            get { return _detectedScanners[0]; }
        }

        public override void Dispose()
        {
        }
    }
}
