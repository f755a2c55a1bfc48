/*
 * Starts a loopback TCP server on a free port that plays a controller's logger channel, points a
 * mocked configuration at that port and switches the shared user session's logger online. The
 * server writes one valid JSON logger message and one malformed one, and the test collects
 * LoggerMessage events until both have arrived on channel 11 or the wait runs out. The finally
 * block detaches the handler and clears the active configuration, because
 * UserSessionManager.Instance is shared by every test in the process.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.LoggerClient;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>JetCommon's user session loads this part's logger message parsers by type name and parses the
    /// controller's MCX channel with them.</summary>
    public class LoggerParserTests
    {
        [Fact]
        public void UserSessionParsesMcxChannelWithTheMotionParser()
        {
            // Port 0 lets the operating system pick a free port, which is read back from
            // LocalEndpoint on the next line.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Set once the session has connected; this ends the retry loop further down.
            var accepted = new ManualResetEventSlim();
            var server = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    accepted.Set();
                    // The assert at the end expects this object to render as "AXIS-3:
                    // AxisAlreadyEngaged".
                    var json = "{\"Module\":\"MCX\",\"Level\":2,\"EventSource\":{\"ClassID\":1,\"ObjectID\":3},"
                        + "\"MemberStatus\":{\"OwnerObject\":{\"ClassID\":0,\"ObjectID\":0},\"MemberRole\":0},"
                        + "\"ErrorCode\":0,\"MainMsgNo\":1308,\"DetailMsgNo\":0,\"LogData\":[]}";
                    // Two CRLF-terminated frames with the same prefix; the second holds invalid
                    // JSON so that the parser's error path is run.
                    var data = Encoding.ASCII.GetBytes("\u001b11:" + json + "\r\n\u001b11:{broken\r\n");
                    client.GetStream().Write(data, 0, data.Length);
                    // Keeps the connection open for 1.5 s so the session can read both frames
                    // before the socket closes.
                    Thread.Sleep(1500);
                }
            });

            var controller = new Mock<IController>();
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(24));
            controller.Setup(c => c.ConnectionParam).Returns(new JetConnectionParam.Ethernet(24, IPAddress.Loopback, port, 2000));
            var config = new Mock<IHardwareConfiguration>();
            config.Setup(c => c.Controller).Returns(controller.Object);
            config.Setup(c => c.MainController.BusMasters).Returns(new List<IBusMaster>());
            config.Setup(c => c.GetAxisList()).Returns(new List<IAxis>());
            config.Setup(c => c.GetAxisGroupList()).Returns(new List<IAxisGroup>());
            // The session is created from the mock first, and the mock is then set up to hand that
            // same session back through UserSession.
            var session = UserSessionManager.Create(config.Object);
            config.Setup(c => c.UserSession).Returns(session);

            var messages = new List<LoggerEventArgs>();
            // Events may arrive on another thread than the test's, so every access to the list is
            // locked.
            LoggerEventHandler handler = (s, e) => { lock (messages) messages.Add(e); };
            UserSessionManager.Instance.LoggerMessage += handler;
            try
            {
                UserSessionManager.Instance.SetActiveConfiguration(config.Object);
                // A request made while the session's previous one still runs is dropped, so it is repeated.
                for (int i = 0; i < 50 && !accepted.IsSet; i++)
                {
                    // Tried up to 50 times, 200 ms apart (about ten seconds), until the server has
                    // accepted the connection.
                    UserSessionManager.Instance.SetLoggerOnline(true);
                    accepted.Wait(200);
                }
                // Waits up to about five seconds (100 × 50 ms); with fewer than two channel 11
                // messages the count assert fails.
                for (int i = 0; i < 100; i++)
                {
                    lock (messages)
                        if (messages.FindAll(e => e.Channel == 11).Count >= 2)
                            break;
                    Thread.Sleep(50);
                }
            }
            finally
            {
                UserSessionManager.Instance.LoggerMessage -= handler;
                UserSessionManager.Instance.SetActiveConfiguration(null);
                listener.Stop();
            }

            lock (messages)
            {
                var mcx = messages.FindAll(e => e.Channel == 11);
                Assert.Equal(2, mcx.Count);
                // The frames arrive in the order written, so the valid message is first and the
                // broken one second.
                Assert.Equal("AXIS-3: AxisAlreadyEngaged", mcx[0].Message.Message);
                Assert.StartsWith("Invalid JSON", mcx[1].Message.Message);
            }
        }
    }
}
