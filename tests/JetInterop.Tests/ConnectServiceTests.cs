/*
 * Connects through ConnectService as the host does, handing over the interface description as a
 * block of native memory. InterfaceParam marshals an Ethernet parameter structure for a given
 * address into unmanaged memory. Connect returns non-zero on success with a handle, and fills a
 * CONNECTINFO block that the caller allocated. The assembly attribute makes every test in the
 * assembly run one after another.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using Solnolia.Interop.Connect;
using Xunit;
using static Solnolia.Jet64DotNet.Jet32;

// The adapters share process-wide state (service registry, controller connections): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JetInterop.Tests
{
    /// <summary>The host's controller connection through ConnectService (controller stand-in on 127.0.0.1).</summary>
    public class ConnectServiceTests
    {
        private static IntPtr InterfaceParam(IPAddress ip)
        {
            var param = new INTERFACEPARAMWDotNet
            {
                jet32Interface = JET32INTERFACEDotNet.eJet32JetIP,
                nControllerType = 24,
                ulIPAddress = BitConverter.ToUInt32(ip.GetAddressBytes(), 0),
                wSendPortNo = 50000
            };
            // The size field is set to the marshalled structure size before the copy, so the
            // copied block carries its own size.
            param.dwStructSize = (uint)Marshal.SizeOf(param);
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            Marshal.StructureToPtr(param, ptr, false);
            return ptr;
        }

        [Fact]
        public void Connect_OpensAControllerConnectionAndFillsTheConnectInfo()
        {
            var service = new ConnectService();
            IntPtr result = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CONNECTINFODotNet)));

            // The caller owns the result buffer, sized for CONNECTINFODotNet, and Connect writes
            // into it.
            Assert.NotEqual(0, service.Connect(InterfaceParam(IPAddress.Loopback), out int handle, result));
            Assert.NotEqual(0, handle);
            var info = Marshal.PtrToStructure<CONNECTINFODotNet>(result);
            Assert.Equal(24, info.idController);
            // The connect info is stamped with its own marshalled size.
            Assert.Equal((uint)Marshal.SizeOf(info), info.dwSize);

            Assert.NotEqual(0, service.Disconnect(handle));
            // The handle is already closed, so disconnecting it a second time returns 0.
            Assert.Equal(0, service.Disconnect(handle));
        }

        [Fact]
        public void Connect_ToAControllerThatDoesNotAnswerFails()
        {
            // no controller answers at 0.0.0.0
            Assert.Equal(0, new ConnectService().Connect(InterfaceParam(IPAddress.Any), out _, IntPtr.Zero));
        }
    }
}
