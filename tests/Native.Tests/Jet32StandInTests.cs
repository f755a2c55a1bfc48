using System.Net;
using System.Runtime.InteropServices;
using Solnolia.Jet64DotNet;
using Xunit;

namespace Native.Tests
{
    public class Jet32StandInTests
    {
        private const uint IllegalHandle = 0x20001000 + 31;
        private const uint ControllerOffline = 0x20001000 + 76;

        private static int Connect(string ip)
        {
            var param = new Jet32.INTERFACEPARAMWDotNet();
            param.dwStructSize = (uint)Marshal.SizeOf(param);
            param.jet32Interface = Jet32.JET32INTERFACEDotNet.eJet32JetSTX;
            param.nControllerType = (int)Jet32.JET32CONTROLLERTYPEDotNet.eJet32JetAny;
            param.ulIPAddress = System.BitConverter.ToUInt32(IPAddress.Parse(ip).GetAddressBytes(), 0);
            var info = new Jet32.CONNECTINFODotNet();
            info.dwSize = (uint)Marshal.SizeOf(info);
            int handle = 0;
            return Jet32.Jet32ConnectExW(ref param, ref handle, ref info) != 0 ? handle : 0;
        }

        [Fact]
        public void RegisterAndVariableReadBackThenClosedConnectionFails()
        {
            int h = Connect("127.0.0.1");
            Assert.NotEqual(0, h);

            Assert.NotEqual(0, Jet32.Jet32SetRegister(h, 1000123, 4711));
            int reg = 0;
            Assert.NotEqual(0, Jet32.Jet32GetRegister(h, 1000123, ref reg));
            Assert.Equal(4711, reg);

            int value = -42;
            Assert.NotEqual(0, Jet32.Jet32WriteMemory(h, Jet32.STXCMDOPTDotNet.eSTXtypLONG, 0x1000, ref value, 0, 0));
            int read = 0;
            Assert.NotEqual(0, Jet32.Jet32ReadMemory(h, Jet32.STXCMDOPTDotNet.eSTXtypLONG, 0x1000, ref read, 4, 0, 0));
            Assert.Equal(-42, read);

            Assert.NotEqual(0, Jet32.Jet32Disconnect(h));
            Assert.Equal(0, Jet32.Jet32GetRegister(h, 1000123, ref reg));
            Assert.Equal(IllegalHandle, Jet32.Jet32GetLastError());
            Assert.NotEqual(0, Jet32.Jet32ReconnectionNecessary(Jet32.Jet32GetLastError()));
        }

        [Fact]
        public void UnknownAddressIsOffline()
        {
            Assert.Equal(0, Connect("192.0.2.1"));
            Assert.Equal(ControllerOffline, Jet32.Jet32GetLastError());
        }
    }
}
