/*
 * Runs the axis setup against a controller connection on loopback and against a private nested
 * manager reached through reflection. The first test seeds register 200012181 through the adapter
 * from Jet32Adapter.Get, then reads and writes item DR181 through AxisSetupDataModel for JetMove
 * slave 2. The second test submits an action that always throws, twice in a row, and checks that
 * both requests ran.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Threading;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>
    /// The axis setup online against the controller stand-in (stubs/native, loopback only): its data model reads and
    /// writes a JetMove item at the axis's register on the controller.
    /// </summary>
    public class SetupOnlineTests
    {
        [Fact]
        public void JetMoveItemIsReadAndWrittenAtTheAxisRegister()
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var param = new JetConnectionParam.Ethernet(24, IPAddress.Loopback, 52000, 2000, true, false, false);
            var controller = new Mock<IController>();
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(24));
            controller.Setup(c => c.Name).Returns("JC");
            controller.Setup(c => c.ConnectionParam).Returns(param);
            var standIn = Jet32Adapter.Get(param);
            standIn.Connect();
            // RegisterTests asserts that 200012181 is DR181's register for slave 2 on controller
            // type 24, so the model's read should return exactly this seeded 4711.
            standIn.Register.WriteValue(200012181u, 4711);

            var model = (AxisSetupDataModel)AxisSetupDataModel.CreateAxisDataModel();
            model.Configure(controller.Object, RegisterTests.JetMove(2));
            model.SetOnline(true);
            var watch = Stopwatch.StartNew();
            // The wait is capped at 10 s. If the model never connects, the loop ends anyway and
            // the assertions below fail.
            while (!model.Connected && watch.ElapsedMilliseconds < 10000)
                Thread.Sleep(100);
            try
            {
                var dr181 = model.GetDataItemInfo("DR181");
                Assert.Equal(4711, model.Read<int>(dr181));
                model.Write(dr181, 1234);
                Assert.Equal(1234, standIn.Register.ReadValue<int>(200012181u));
            }
            finally
            {
                // Runs even when an assertion fails, so both the model and the adapter are taken
                // off the connection.
                model.SetOnline(false);
                standIn.Disconnect();
            }
        }

        class FailingSwitch
        {
            public int Calls;
            public void GoOnline() { Calls++; throw new InvalidOperationException("no controller"); }
        }

        [Fact]
        public void AFailedSwitchDoesNotBlockTheNextRequestForTheSameMode()
        {
            // Looks the type and field up by name; if either is renamed, the lookup returns null
            // and the test throws.
            var type = typeof(Solnolia.Motion.Setup.Controls.SetupBase).GetNestedType("OnlineOfflineManager", BindingFlags.NonPublic);
            var manager = Activator.CreateInstance(type, true);
            var thread = type.GetField("_executionThread", BindingFlags.Instance | BindingFlags.NonPublic);
            var target = new FailingSwitch();
            var watch = Stopwatch.StartNew();
            for (int request = 1; request <= 2; request++)
            {
                type.GetMethod("SetAction").Invoke(manager, new object[] { new Action(target.GoOnline) });
                // Waits until this request's action has run and _executionThread is null again,
                // before the next request is sent. The one stopwatch caps both waits together at 5
                // s.
                while ((target.Calls < request || thread.GetValue(manager) != null) && watch.ElapsedMilliseconds < 5000)
                    Thread.Sleep(20);
            }
            Assert.Equal(2, target.Calls);
        }
    }
}
