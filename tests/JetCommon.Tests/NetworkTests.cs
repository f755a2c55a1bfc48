using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Solnolia.Common;
using Solnolia.Common.Connectivity;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.BusNodeScanner;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.RemoteAccess.VariableAccess;
using Solnolia.Common.LoggerClient;
using Solnolia.Common.Services;
using Solnolia.Common.VelneNex;
using Value = Solnolia.Common.VelneNex.Value;
using Xunit;

namespace JetCommon.Tests
{
    /// <summary>The network scan answered on this machine, and the logger client against a local logger.</summary>
    public class NetworkTests
    {
        // The scan target is a setting; here it points at a responder on this machine.
        private static readonly IPAddress Responder = IPAddress.Parse("127.0.0.2");

        static NetworkTests()
        {
            RegistryHelper.SetValue("HWScan", "JetIpScanAddress", Responder.ToString());
        }

        /// <summary>
        /// Builds an 81-byte reply that starts with "JCSP". The GNN is written big-endian into
        /// bytes 10 and 11, so GNN 7 gives 0x00, 0x07, and it is also the last byte of the six-byte
        /// MAC. The responder's address goes into bytes 20 to 23 and the name "Node" starts at byte
        /// 40.
        /// </summary>
        private static byte[] Reply(byte[] request, ushort gnn, bool echoRequestId)
        {
            var reply = new byte[81];
            Encoding.ASCII.GetBytes("JCSP").CopyTo(reply, 0);
            reply[4] = 1; reply[5] = 1; reply[6] = 1; reply[7] = 1;       // protocol 1.1, response 0x0101
            reply[10] = (byte)(gnn >> 8); reply[11] = (byte)gnn;
            new byte[] { 2, 0, 0, 0, 0, (byte)gnn }.CopyTo(reply, 12);    // MAC
            Responder.GetAddressBytes().CopyTo(reply, 20);
            new byte[] { 255, 0, 0, 0 }.CopyTo(reply, 28);
            new byte[] { 1, 10, 0, 0 }.CopyTo(reply, 36);
            Encoding.ASCII.GetBytes("Node").CopyTo(reply, 40);
            if (echoRequestId)
                Array.Copy(request, 12, reply, 72, 8);
            return reply;
        }

        [Fact]
        public void JetIpScan_ListsTheNodeThatAnswersOurRequest()
        {
            using (var responder = new UdpClient(new IPEndPoint(Responder, 20662)))
            {
                // Receives one request and answers it twice from the same socket: first with a
                // reply for another requester, then with a matching one for GNN 7.
                var answer = Task.Run(() =>
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var request = responder.Receive(ref from);
                    responder.Send(Reply(request, 8, false), 81, from); // answers another requester: ignored
                    responder.Send(Reply(request, 7, true), 81, from);
                });
                var scanner = new BusNodeScanner();

                // Scans from the loopback address with a 1000 timeout. The responder bound above
                // is already listening, so it can catch the request.
                Assert.True(scanner.ScanNetworkJetIp(IPAddress.Loopback, 1000));

                // Waits for the responder task so that both replies have been sent before the list
                // is read.
                answer.Wait(5000);
                var node = Assert.Single(scanner.IpList);
                Assert.Equal(7, node.GNN);
                Assert.Equal(Responder, node.IP);
                Assert.Equal(JetIpScan.ParticipantType.SERVER, node.Participant);
            }
        }

        [Fact]
        public void JetIpScanResponse_RejectsShortOrForeignTelegrams()
        {
            // Three rejections: a two-byte telegram, a reply whose first byte breaks "JCSP", and a
            // reply cut to 60 bytes.
            Assert.Null(JetIpScan.Response.Parse(new byte[] { 0x4A, 0x43 }));
            var foreign = Reply(new byte[81], 1, false);
            foreign[0] = (byte)'X';
            Assert.Null(JetIpScan.Response.Parse(foreign));
            var truncated = Reply(new byte[81], 1, false).Take(60).ToArray(); // 1.1 reply without request id
            Assert.Null(JetIpScan.Response.Parse(truncated));
        }

        [Fact]
        public void LoggerClient_ReceivesTraceAndChannelMessages()
        {
            ServiceInitializer.CreateServices();
            // Port 0 lets the system pick a free port, which is read back from the listener's
            // endpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var messages = new List<LoggerEventArgs>();
            var server = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    // Three lines: plain text, an escape message with channel 5, and an escape
                    // message whose channel "x" is not a number.
                    var data = Encoding.ASCII.GetBytes("task started\r\n\u001b5:on channel five\r\n\u001bx:broken\r\n");
                    client.GetStream().Write(data, 0, data.Length);
                    // Keeps the connection open long enough for the client to read everything
                    // before the server closes it.
                    Thread.Sleep(1500);
                }
            });
            using (var logger = new LoggerClient())
            {
                // The event is raised off the test thread, so the list is locked both here and
                // when it is checked.
                logger.LoggerMessage += (s, e) => { lock (messages) messages.Add(e); };
                logger.Configure(ControllerType.Get(24), IPAddress.Loopback, port, 2000);
                logger.SetOnline(true);
                Assert.True(logger.IsConnected);
                // Polls for at most 50 × 50 ms, or 2.5 s, and stops early once three messages have
                // arrived.
                for (int i = 0; i < 50 && messages.Count < 3; i++)
                    Thread.Sleep(50);
                logger.SetOnline(false);
            }
            listener.Stop();
            lock (messages)
            {
                Assert.Contains(messages, e => e.Channel == LoggerConstants.LOG_CHANNEL_STX_TRACE && e.Message.Message == "task started");
                Assert.Contains(messages, e => e.Channel == 5 && e.Message.Message == "on channel five");
                // The malformed escape message is not dropped: it comes back as an "Invalid
                // message format" message on the program's own logging channel.
                Assert.Contains(messages, e => e.Channel == LoggerConstants.LOG_CHANNEL_JETSYM && e.Message.Message.StartsWith("Invalid message format"));
            }
        }

        [Fact]
        public void LoggerClient_RaisesEachEscapeMessageAfterTraceTextOnce()
        {
            ServiceInitializer.CreateServices();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var messages = new List<LoggerEventArgs>();
            var server = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    // One line carries trace text followed by three escape messages with no line
                    // breaks between them.
                    var data = Encoding.ASCII.GetBytes("task 2 failed\u001b5:one\u001b6:two\u001b7:three\r\n");
                    client.GetStream().Write(data, 0, data.Length);
                    Thread.Sleep(1500);
                }
            });
            using (var logger = new LoggerClient())
            {
                logger.LoggerMessage += (s, e) => { lock (messages) messages.Add(e); };
                logger.Configure(ControllerType.Get(24), IPAddress.Loopback, port, 2000);
                logger.SetOnline(true);
                for (int i = 0; i < 50 && messages.Count < 4; i++)
                    Thread.Sleep(50);
                logger.SetOnline(false);
            }
            listener.Stop();
            lock (messages)
            {
                Assert.Contains(messages, e => e.Channel == LoggerConstants.LOG_CHANNEL_STX_TRACE && e.Message.Message == "task 2 failed");
                Assert.Contains(messages, e => e.Channel == 5 && e.Message.Message == "one");
                Assert.Contains(messages, e => e.Channel == 6 && e.Message.Message == "two");
                // Single rather than Contains checks that the last escape message, which ends the
                // line, is raised only once.
                Assert.Single(messages, e => e.Channel == 7 && e.Message.Message == "three");
            }
        }

        /// <summary>A connected adapter on the controller stand-in of this machine.</summary>
        private static IJet32Adapter Controller()
        {
            ServiceInitializer.CreateServices();
            // Connects to loopback port 50000 with the connection parameters 254 and 1000.
            var adapter = Jet32Adapter.Get(new JetConnectionParam.Ethernet(254, IPAddress.Loopback, 50000, 1000));
            adapter.Connect();
            return adapter;
        }

        [Fact]
        public void ReadSingleVariable_ReadsABitOrBoolWithoutAByteWidth()
        {
            var context = Controller().Context;
            // Writes 8, binary 1000, into the 32-bit register at 0x80; bit 3 of that register is
            // set.
            Assert.True(WriteVariable.WriteSingleVariable(new Solnolia.Common.Jet32.API.Jet32(), context,
                new Variable(SymbolType.otINT32, AccessMode.acRESIDENT, 0x80), new Value { IntValue = 8 }));
            var value = new Value();
            string desc = "";

            Assert.True(ReadVariable.ReadSingleVariable(new Variable(SymbolType.otBIT, AccessMode.acRESIDENT, 0x80, bit: 3), context, ref value, ref desc, out _));
            Assert.Equal("true", value.StringValue);
            value = new Value();
            // A bool read of the same register holding 8 must give 1, so any nonzero register
            // reads as 1.
            Assert.True(ReadVariable.ReadSingleVariable(new Variable(SymbolType.otBOOL, AccessMode.acRESIDENT, 0x80), context, ref value, ref desc, out _));
            Assert.Equal(1, value.IntValue);
        }

        [Fact]
        public void ReadSingleVariable_SignExtendsAValueReadWithForcedTypeInt16()
        {
            var context = Controller().Context;
            var variable = new Variable(SymbolType.otINT32, AccessMode.acRESIDENT, 0xA0);
            // 0xFFFE is 65534 as a 32-bit value. Read with the type forced to 16 bits, the low
            // half 0xFFFE is sign-extended to -2.
            Assert.True(WriteVariable.WriteSingleVariable(new Solnolia.Common.Jet32.API.Jet32(), context, variable, new Value { IntValue = 0xFFFE }));
            var value = new Value();
            string desc = "";

            Assert.True(ReadVariable.ReadSingleVariable(variable, context, ref value, ref desc, out _, SymbolType.otINT16));
            Assert.Equal(-2, value.IntValue);
        }

        [Fact]
        public void PrepareReadItem_GivesATimerTheSameAddressEachTime()
        {
            var adapter = Controller();
            var timer = new Jet32RemoteAccessVariable(adapter, new Variable(SymbolType.otSTRUCT, AccessMode.acRESIDENT, 0x90), "timer", null,
                SymbolType.otSTRUCT, false, true);

            // Two calls for the same timer struct at 0x90 must give the same controller
            // destination number.
            var first = ReadVariable.PrepareReadItem(timer, null, adapter.Context).CtrlDest.dwNumber;

            Assert.Equal(first, ReadVariable.PrepareReadItem(timer, null, adapter.Context).CtrlDest.dwNumber);
        }

        /// <summary>A loopback connection that counts the native connects started for it; two of them meet there.</summary>
        private class MeetingConnection : Solnolia.Common.Jet32.ConnectionJet32, IConnection
        {
            /// <summary>
            /// Each read of the interface property counts one native connect and then waits up to
            /// 1000 ms for a second reader. A lone caller waits out the timeout and continues, and
            /// the count shows whether a second caller ever came.
            /// </summary>
            public readonly Barrier Meet = new Barrier(2);
            public int NativeConnects;

            /// <summary>
            /// BitConverter reads the loopback address bytes in the machine's byte order to form
            /// the native address.
            /// </summary>
            public MeetingConnection() : base(new Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet { ulIPAddress = BitConverter.ToUInt32(IPAddress.Loopback.GetAddressBytes(), 0) }) { }

            Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet IConnection.Jet32InterfaceParameters
            {
                // Inside the class the unqualified name resolves to the inherited member, not to
                // this explicit implementation, so the getter does not call itself.
                get { Interlocked.Increment(ref NativeConnects); Meet.SignalAndWait(1000); return Jet32InterfaceParameters; }
            }
        }

        [Fact]
        public void ConnectionService_TwoConnectsOfOneConnectionAtOnceOpenOneNativeLink()
        {
            var service = new ConnectionService();
            var connection = new MeetingConnection();
            // Both threads connect the same connection object at once. Only one of them may fetch
            // the interface parameters, so NativeConnects must end at 1.
            var threads = new[] { new Thread(() => service.Connect(connection)), new Thread(() => service.Connect(connection)) };
            foreach (var t in threads) t.Start();
            foreach (var t in threads) t.Join();

            Assert.Equal(1, connection.NativeConnects);
            // Only the first Disconnect is expected to return 1; a second one on the same
            // connection must not return 0.
            Assert.Equal(1, service.Disconnect(connection));
            Assert.NotEqual(0, service.Disconnect(connection));
        }
    }
}
