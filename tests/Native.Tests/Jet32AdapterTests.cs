/*
 * Drives Jet32Adapter over an Ethernet connection to a controller at the loopback address. It
 * covers register writes and reads, variable access through WriteVariable and ReadVariable on the
 * adapter's Context, and the error path when the interface handle is closed beneath the adapter.
 * Each test calls AddConnectionService before Jet32Adapter.Get, so a ConnectionService is
 * registered in ServiceProvider.Instance.
 */
using System.Net;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.RemoteAccess.VariableAccess;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Xunit;

namespace Native.Tests
{
    /// <summary>021's Jet32Adapter against the controller stand-in on this machine.</summary>
    public class Jet32AdapterTests
    {
        /// <summary>
        /// This is the LastError value the test expects from a read after the handle has been
        /// closed.
        /// </summary>
        private const uint IllegalHandle = 0x20001000 + 31;

        /// <summary>The connection service of ServiceInitializer.CreateServices, alone.</summary>
        private static void AddConnectionService()
        {
            // A container set by an earlier test is left as it is, so the service is registered
            // only once per process.
            if (ServiceProvider.Instance != null) return;
            var container = new DefaultServiceContainer();
            container.AddService(typeof(IConnectionService), new ConnectionService());
            ServiceProvider.Instance = container;
        }

        [Fact]
        public void RegisterAndVariableReadBack_DroppedConnectionFailsWithLastError()
        {
            AddConnectionService();
            var adapter = Jet32Adapter.Get(new JetConnectionParam.Ethernet(254, IPAddress.Loopback, 50000, 1000));
            adapter.Connect();
            Assert.Equal(JetConnectionState.Open, adapter.ConnectionState);

            // Registers take integers as well as strings, and each reads back as the type it was
            // written with.
            adapter.Register.WriteValue(1000123u, 4711);
            Assert.Equal(4711, adapter.Register.ReadValue<int>(1000123u));
            adapter.Register.WriteValue(1000124u, "text");
            Assert.Equal("text", adapter.Register.ReadValue<string>(1000124u));

            var variable = new Variable(SymbolType.otINT32, AccessMode.acRESIDENT, 0x40);
            // The variable is written with -42 and then read back through the same Context.
            Assert.True(WriteVariable.WriteSingleVariable(new Solnolia.Common.Jet32.API.Jet32(), adapter.Context, variable,
                new Value { IntValue = -42 }));
            var value = new Value();
            string desc = "";
            Assert.True(ReadVariable.ReadSingleVariable(variable, adapter.Context, ref value, ref desc, out _));
            Assert.Equal(-42, value.IntValue);

            // the controller side closes the connection under the adapter
            Solnolia.Jet64DotNet.Jet32.Jet32Disconnect(adapter.Context.HInterface);
            // The next register read throws a Jet32Exception that carries that error code, and the
            // adapter marks itself Broken.
            var ex = Assert.Throws<Jet32Exception>(() => adapter.Register.ReadValue<int>(1000123u));
            Assert.Equal(IllegalHandle, ex.LastError);
            Assert.Equal(JetConnectionState.Broken, adapter.ConnectionState);
        }

        [Fact]
        public void SetBitRequestOnARegisterVariableSetsThatBit()
        {
            AddConnectionService();
            var adapter = Jet32Adapter.Get(new JetConnectionParam.Ethernet(254, IPAddress.Loopback, 50000, 1000));
            adapter.Connect();
            // The register starts at 0x10.
            adapter.Register.WriteValue(1000125u, 0x10);

            var variable = new Variable(SymbolType.otINT32, AccessMode.acREGISTER, 1000125);
            Assert.True(WriteVariable.WriteSingleVariable(new Solnolia.Common.Jet32.API.Jet32(), adapter.Context, variable,
                new Value { IntValue = 0x11, SetBitValue = 0 }));
            Assert.Equal(0x11, adapter.Register.ReadValue<int>(1000125u));
            adapter.Disconnect();
        }
    }
}
