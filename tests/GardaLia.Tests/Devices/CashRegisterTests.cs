/*
 * Drives the Posnet Thermal HD driver over Ethernet against a local TCP peer that answers as the
 * printer, and checks the virtual register that needs no device. PrinterPeer accepts one framed
 * command per connection, checks its CRC, records the command text and replies with either an
 * acknowledgement or a rejection. The printer tests then compare the recorded command sequence or
 * the logged exception. The peer binds the fixed port 6666, and the "Devices" collection makes
 * xUnit run these tests one after another, so only one peer holds that port at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GardaLia.Core.Entities;
using GardaLia.Devices;
using GardaLia.Devices.CashRegisters;
using GardaLia.Devices.Exceptions;
using log4net;
using log4net.Appender;
using log4net.Config;
using Xunit;

namespace GardaLia.Tests.Devices
{
    /// <summary>
    /// Posnet Thermal HD over Ethernet against a stand-in printer on 127.0.0.1:6666 (the port the
    /// code connects to), and the virtual register.
    /// </summary>
    [Collection("Devices")]
    public class CashRegisterTests
    {
        /// <summary>
        /// Takes one framed command per connection (STX, text, '#', CRC, ETX), checks its CRC-16
        /// (CCITT, start 0) and answers "mnemonic TAB ... TAB # CRC" as the printer does, or the
        /// rejection "mnemonic TAB ?code" for the command named in RejectCommand, in two segments.
        /// </summary>
        private sealed class PrinterPeer : IDisposable
        {
            /// <summary>
            /// Port 6666 is fixed because the printer connects to it. A second peer started while
            /// one is still listening would fail to bind.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 6666);
            private readonly Task _loop;

            public PrinterPeer()
            {
                _listener.Start();
                // The accept loop runs on the thread pool, so the test thread can drive the
                // printer while replies are produced.
                _loop = Task.Run(Serve);
            }

            public string RejectCommand { get; set; }

            public List<string> Commands { get; } = new List<string>();

            public List<string> BadFrames { get; } = new List<string>();

            private async Task Serve()
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        // Stopping the listener in Dispose makes this await throw, which is how
                        // the loop ends.
                        client = await _listener.AcceptTcpClientAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    using (client)
                    {
                        var stream = client.GetStream();
                        var frame = new List<byte>();
                        int b;
                        // Reads up to ETX (0x03) or end of stream; the ETX itself is not stored,
                        // so text ends with the CRC digits.
                        while ((b = stream.ReadByte()) >= 0 && b != 0x03)
                        {
                            frame.Add((byte)b);
                        }

                        var text = Encoding.ASCII.GetString(frame.ToArray());
                        var hash = text.LastIndexOf('#');
                        // The CRC covers only the text between STX and the last '#'. For
                        // "\x02trinit\t#XXXX" that is "trinit\t", which must equal the four hex
                        // digits after '#'. Bad frames are recorded, and the command is still
                        // stored and answered.
                        if (text[0] != '\x02' || hash < 0 || text.Substring(hash + 1) != Crc(text.Substring(1, hash - 1)))
                        {
                            BadFrames.Add(text);
                        }

                        // The stored command drops STX and the '#CRC' tail. This is the form the
                        // first test compares, with trailing tabs kept.
                        var command = text.Substring(1, hash - 1);
                        lock (Commands)
                        {
                            Commands.Add(command);
                        }

                        var mnemonic = command.Split('\t')[0];
                        // Only the mnemonic, the text before the first TAB, is matched against
                        // RejectCommand. A rejected command gets "?3" as its second field; every
                        // other command is echoed back as just its mnemonic and a TAB.
                        var answer = mnemonic == RejectCommand ? mnemonic + "\t?3\t" : mnemonic + "\t";
                        var reply = Encoding.ASCII.GetBytes("\x02" + answer + "#" + Crc(answer) + "\x03");
                        // The first byte goes out alone and the rest follows after 20 ms, so the
                        // driver must assemble a reply that arrives in more than one read.
                        stream.Write(reply, 0, 1);
                        await Task.Delay(20);
                        stream.Write(reply, 1, reply.Length - 1);
                    }
                }
            }

            /// <summary>
            /// CRC-16 with polynomial 0x1021 and initial value 0, fed most significant bit first
            /// with no final XOR. The result is rendered as four uppercase hex digits, the form the
            /// printer expects after '#'.
            /// </summary>
            private static string Crc(string text)
            {
                ushort crc = 0;
                foreach (var c in Encoding.ASCII.GetBytes(text))
                {
                    // Each byte is XORed into the high byte before its eight shift steps. When the
                    // top bit is set, a step shifts and XORs in the polynomial.
                    crc ^= (ushort)(c << 8);
                    for (var i = 0; i < 8; i++)
                    {
                        crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                    }
                }

                return crc.ToString("X4");
            }

            public void Dispose()
            {
                _listener.Stop();
                // Waits at most five seconds for the loop to notice the stopped listener and
                // return.
                _loop.Wait(5000);
            }
        }

        /// <summary>
        /// Worked receipt: 2 × 21.25 + 1 × 10.00 = 52.50 total, paid with 100 cash, leaving 47.50
        /// change. These figures reappear in grosze in the expected commands.
        /// </summary>
        private static PaymentInfo Receipt()
        {
            var paymentInfo = new PaymentInfo { PaymentTypeId = 2, CashIncome = 100m };
            paymentInfo.Products.Add(new ProductInfo { ProductName = "Nocleg śniadanie", VatRateId = 1, PriceVat = 21.25m, Quantity = 2, UnitName = "doba" });
            paymentInfo.Products.Add(new ProductInfo { ProductName = "Parking", VatRateId = 0, PriceVat = 10.00m, Quantity = 1 });
            return paymentInfo;
        }

        private static PosnetThermalHD EthernetPrinter()
        {
            // Points the driver at the loopback address over Ethernet. The port comes from the
            // driver itself, and that is why the peer listens on 6666.
            DeviceStandIns.SetAppSettings(("cashRegisterProtocol", "ethernet"), ("cashRegisterAddress", "127.0.0.1"));
            return new PosnetThermalHD();
        }

        [Fact]
        public void PosnetThermalHdPrintsAReceiptAsFramedCommandsWithTheirCheckSums()
        {
            using (var peer = new PrinterPeer())
            {
                EthernetPrinter().PrintSaleDocument(Receipt());

                Assert.Empty(peer.BadFrames);
                // Amounts are in grosze, and the diacritic in the product name is sent as plain
                // ASCII. The two trpayment lines carry the 100.00 tendered and the 47.50 change
                // (re1). trend repeats the total 5250, the tendered 10000 and the change 4750.
                Assert.Equal(new[]
                {
                    "trinit\t",
                    "trline\tnaNocleg sniadanie\tvt1\tpr2125\til2\tjmdoba\t",
                    "trline\tnaParking\tvt0\tpr1000\til1\t",
                    "trpayment\tty2\twa10000\tre0\t",
                    "trpayment\tty0\twa4750\tre1\t",
                    "trend\tto5250\top0\tom0\tfp10000\tre4750\tfe1\t",
                }, peer.Commands);
            }
        }

        [Fact]
        public void PosnetThermalHdTurnsARejectedCommandIntoCashRegisterCommandExceptionAndCancels()
        {
            var log = new MemoryAppender();
            // A MemoryAppender on the devices assembly's log4net repository captures what the
            // driver logs. The rejection is seen only there, because PrintSaleDocument returns
            // without throwing.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(PosnetThermalHD).Assembly), log);
            using (var peer = new PrinterPeer { RejectCommand = "trline" })
            {
                EthernetPrinter().PrintSaleDocument(Receipt());

                // After the rejected trline the driver sends trcancel and nothing more, so the
                // second product line and the payment commands never go out.
                Assert.Equal(new[] { "trinit", "trline", "trcancel" }, peer.Commands.Select(c => c.Split('\t')[0]));
            }

            // Exactly one CashRegisterCommandException must have been logged; Single fails on zero
            // or on more.
            var rejected = log.GetEvents().Select(e => e.ExceptionObject).OfType<CashRegisterCommandException>().Single();
            Assert.Equal(1, rejected.Reponse.Code);
            // The message holds the raw reply frame, starting with STX, as sent by the peer.
            Assert.StartsWith("\x02trline\t?3", rejected.Reponse.Message);
        }

        [Fact]
        public void VirtualCashRegisterTakesSaleDocumentsWithoutAPrinterButRefusesNone()
        {
            // The virtual register needs no peer or settings. It accepts both a full receipt and
            // an empty invoice.
            CashRegister register = new VirtualCashRegister();

            register.PrintSaleDocument(Receipt());
            register.PrintSaleDocument(new PaymentInfo { IsInvoice = true });

            Assert.Empty(register.GetVatRates());
            Assert.InRange(register.GetDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now);
            // Null is the one input it refuses, with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => register.PrintSaleDocument(null));
        }
    }
}
