/*
 * Drives the McxCad30 payment terminal client over TCP against TerminalPeer, a local listener on a
 * free port. TerminalPeer holds a single connection, checks each frame's XOR byte and answers
 * through a function supplied by the test. The tests start the client with Initialize, which
 * begins a status poll ("20|1"), and then wait on the peer's recorded commands. They cover a sale
 * followed by the result fetch, a batch summary requested by the terminal and one requested by the
 * caller, and a terminal that refuses every command. Events raised by the client are collected
 * into lists and a TaskCompletionSource so the test thread can wait for them.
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
using GardaLia.Core.Enums;
using GardaLia.Core.EventArguments;
using GardaLia.Devices;
using Xunit;

namespace GardaLia.Tests.Devices
{
    /// <summary>
    /// MCX CAD30 against a stand-in terminal on 127.0.0.1 at the address and port the class is
    /// given.
    /// </summary>
    [Collection("Devices")]
    public class PaymentTerminalTests
    {
        /// <summary>
        /// Transaction record returned with the sale result. The test's expected amount, terminal
        /// id, merchant id, card set, reference number and date are what the client parses from it.
        /// </summary>
        private const string TransactionDetail = "080993,APPROVED,SX000000000002,************1234,2024.05.01,14:05:09,VISA,C,"
            + "307300002,,080993,4250,@,0012,AB12CD34,A0000000031010,,,11075,DFF2A7A4B81A95EF,0000008000,E800";

        /// <summary>
        /// Keeps one connection, takes frames STX, command, ETX, XOR check byte (over command and
        /// ETX), checks the byte and answers with the text the test gives, framed the same way and
        /// sent in two segments. In the texts '|' stands for the field separator FS.
        /// </summary>
        private sealed class TerminalPeer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the OS choose a free port. Port reads the chosen one back for the client
            /// to connect to.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Func<string, string> _answer;
            private readonly Task _loop;
            /// <summary>
            /// Kept in a field so Dispose can close the connection, which makes a blocked read fail
            /// and ends Serve.
            /// </summary>
            private TcpClient _client;

            public TerminalPeer(Func<string, string> answer)
            {
                _answer = answer;
                _listener.Start();
                _loop = Task.Run(Serve);
            }

            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public List<string> Commands { get; } = new List<string>();

            public int BadFrames { get; private set; }

            /// <summary>
            /// Counts under the same lock Serve uses when adding. The test thread polls this while
            /// the peer thread appends.
            /// </summary>
            public int Count(string command)
            {
                lock (Commands)
                {
                    return Commands.Count(c => c == command);
                }
            }

            private void Serve()
            {
                try
                {
                    // Only one connection is ever accepted; the client under test is expected to
                    // reuse it for all commands.
                    _client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }

                using (_client)
                {
                    var stream = _client.GetStream();
                    while (true)
                    {
                        var frame = new List<byte>();
                        int b;
                        while ((b = ReadByte(stream)) >= 0 && b != 0x03)
                        {
                            frame.Add((byte)b);
                        }

                        // A read of −1 means the stream closed or failed, so the peer stops.
                        if (b < 0)
                        {
                            return;
                        }

                        // The check byte follows ETX and is not part of the frame text.
                        var check = ReadByte(stream);
                        frame.Add(0x03);
                        // The XOR runs from the first byte after STX through the ETX appended just
                        // above. Frames that fail the check are only counted and still answered.
                        if (frame[0] != 0x02 || check != frame.Skip(1).Aggregate(0, (x, y) => x ^ y))
                        {
                            BadFrames++;
                        }

                        // Strips STX and ETX and shows field separators (0x1C) as '|', the form
                        // the tests use in Answer.
                        var command = Encoding.ASCII.GetString(frame.ToArray(), 1, frame.Count - 2).Replace('\x1C', '|');
                        lock (Commands)
                        {
                            Commands.Add(command);
                        }

                        // The reply's XOR is computed over answer plus ETX before STX is inserted
                        // at the front, matching the rule used when checking incoming frames.
                        var reply = Encoding.ASCII.GetBytes(_answer(command).Replace('|', '\x1C') + "\x03").ToList();
                        reply.Add((byte)reply.Aggregate(0, (x, y) => x ^ y));
                        reply.Insert(0, 0x02);
                        // The first byte is sent alone and the rest after 20 ms, so the client
                        // must assemble a reply split across reads.
                        stream.Write(reply.ToArray(), 0, 1);
                        Thread.Sleep(20);
                        stream.Write(reply.ToArray(), 1, reply.Count - 1);
                    }
                }
            }

            /// <summary>
            /// Exceptions from a closed or disposed stream become −1, the same as end of stream.
            /// </summary>
            private static int ReadByte(NetworkStream stream)
            {
                try
                {
                    return stream.ReadByte();
                }
                catch (Exception)
                {
                    return -1;
                }
            }

            /// <summary>
            /// Polls the condition every 20 ms for up to ten seconds, then asserts it, so a timeout
            /// fails the test instead of hanging it.
            /// </summary>
            public void Wait(Func<bool> condition)
            {
                var until = DateTime.Now.AddSeconds(10);
                while (!condition() && DateTime.Now < until)
                {
                    Thread.Sleep(20);
                }

                Assert.True(condition());
            }

            public void Dispose()
            {
                // Stopping the listener ends a pending accept, and disposing the client ends a
                // pending read. Either way Serve returns within the five-second wait.
                _listener.Stop();
                _client?.Dispose();
                _loop.Wait(5000);
            }
        }

        [Fact]
        public void McxCad30RunsASaleOfTheUnpaidItemsAndHandsOverTheParsedTransaction()
        {
            DeviceStandIns.LeaveWorkersRunning();
            var cardInserted = false;
            var begun = false;
            var statusesAfterBegin = 0;
            // The local function keeps its state in the captured variables. The test sets
            // cardInserted, and Answer itself sets begun, so successive "20|1" polls walk through
            // the terminal's states.
            string Answer(string command)
            {
                switch (command)
                {
                    case "20|1":
                        // Idle, then card processing until the sale begins, then PIN entry twice
                        // and waiting for the end of the transaction.
                        if (!cardInserted) return "20|0|0";
                        if (!begun) return "20|0|11";
                        // After the sale begins, the first two polls answer 2 and every later poll
                        // answers 6.
                        return ++statusesAfterBegin <= 2 ? "20|0|2" : "20|0|6";
                    // The sale command carries 4250, which is 42.50 in grosze from the one unpaid
                    // product. The 100.00 advance marked IsPayed is left out.
                    case "21|1|1|4250":
                        begun = true;
                        return "21|0";
                    case "22|1":
                        // The reply is "22|0|1|0|" followed by 116, which the client reports as
                        // Ticket, then the transaction record.
                        return "22|0|1|0|116|" + TransactionDetail;
                    default:
                        // Any other command gets its own two-character code followed by "|2".
                        return command.Substring(0, 2) + "|2";
                }
            }

            var payment = new PaymentInfo();
            payment.Products.Add(new ProductInfo { ProductName = "Nocleg", PriceVat = 42.5m, Quantity = 1 });
            payment.Products.Add(new ProductInfo { ProductName = "Zaliczka", PriceVat = 100m, Quantity = 1, IsPayed = true });
            var statuses = new List<McxCadTransactionStatus>();
            // Handlers run on the client's worker, so results cross to the test thread through
            // this task. TrySet keeps a repeated event from throwing.
            var finalized = new TaskCompletionSource<TransactionFinalizedEventArgs>();

            using (var peer = new TerminalPeer(Answer))
            using (var terminal = new McxCad30("127.0.0.1", peer.Port))
            {
                terminal.TransactionStatusChanged += (s, e) => statuses.Add(e.TransactionStatus);
                terminal.TransactionFinalized += (s, e) => finalized.TrySetResult(e);
                // A transaction exception completes the task as faulted, so Result at the end
                // rethrows it instead of the test timing out.
                terminal.TransactionException += (s, e) => finalized.TrySetException(e.TransactionException);

                Assert.True(terminal.Initialize().IsOk);
                // The idle poll starts at once; the sale starts once it has had its answer.
                peer.Wait(() => peer.Count("20|1") >= 2);
                // From here on, polls report card processing until BeginTransaction sends the sale
                // command.
                cardInserted = true;
                Assert.True(terminal.BeginTransaction(payment).IsOk);

                Assert.True(finalized.Task.Wait(10000));
                Assert.Equal(0, peer.BadFrames);
            }

            var result = finalized.Task.Result;
            var detail = result.TransactionResponse.ResponseTransactionDetail;
            Assert.Equal(McxCadTransactionResult.Accepted, result.TransactionResponse.TransactionResult);
            Assert.Equal(116, result.TransactionResponse.Ticket);
            Assert.Equal((42.50m, 307300002L, "SX000000000002", "VISA", 11075L), (detail.Amount, detail.TerminalId, detail.Mid, detail.CardsetName, detail.ReferenceNumber));
            Assert.Equal((new DateTime(2024, 5, 1, 14, 5, 9), McxCardholderAuthorization.None), (detail.Date, detail.CardholderAuth));
            Assert.Equal("Nocleg", result.PayedProducts.Single().ProductName);
            // Only the statuses after the sale began are reported. Each appears once, although
            // both were answered on several polls.
            Assert.Equal(new[] { McxCadTransactionStatus.WaitPin, McxCadTransactionStatus.WaitTransactionEnd }, statuses);
        }

        [Fact]
        public void McxCad30RunsTheBatchSummaryTheTerminalAsksForAtStartAndOnRequest()
        {
            DeviceStandIns.LeaveWorkersRunning();
            var statusRequests = 0;
            string Answer(string command)
            {
                // The first status asks for a batch summary (status 0x10).
                if (command == "20|1") return ++statusRequests == 1 ? "20|0|10" : "20|0|0";
                return command == "25|1" ? "25|0" : command.Substring(0, 2) + "|2";
            }

            using (var peer = new TerminalPeer(Answer))
            using (var terminal = new McxCad30("127.0.0.1", peer.Port))
            {
                Assert.True(terminal.Initialize().IsOk);
                peer.Wait(() => peer.Count("20|1") >= 2);
                // At this point the peer has seen exactly the first poll, the summary it triggered
                // and the next poll, in that order.
                Assert.Equal(new[] { "20|1", "25|1", "20|1" }, peer.Commands);

                var summary = terminal.BatchSummary();

                Assert.True(summary.IsOk);
                Assert.Equal(McxCadFunction.BatchSummary, summary.Function);
                // The explicit BatchSummary call sends "25|1" a second time.
                Assert.Equal(2, peer.Count("25|1"));
                Assert.Equal(0, peer.BadFrames);
            }
        }

        [Fact]
        public void McxCad30ReportsARefusingTerminalAndTakesNoPayment()
        {
            // Every command is answered with its code followed by "|1", which Initialize treats as
            // a refusal.
            using (var peer = new TerminalPeer(command => command.Substring(0, 2) + "|1"))
            using (var terminal = new McxCad30("127.0.0.1", peer.Port))
            {
                var result = terminal.Initialize();

                // The refusal shows up as result code −1, and the terminal stays uninitialized.
                Assert.Equal(-1, result.Code);
                Assert.False(terminal.IsInitialized);
                // Once Initialize has failed, both BeginTransaction and BatchSummary throw
                // InvalidOperationException instead of sending anything.
                Assert.Throws<InvalidOperationException>(() => terminal.BeginTransaction(new PaymentInfo()));
                Assert.Throws<InvalidOperationException>(() => terminal.BatchSummary());
            }
        }
    }
}
