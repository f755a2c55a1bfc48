/*
 * Takes Connect and Disconnect calls from the COM host and forwards them to the managed connection
 * service. Connections that succeed are kept in a static table keyed by their native handle, so a
 * later Disconnect reaches the same ConnectionJet32 object. Connect also copies the connection
 * info into the caller's CONNECTINFO buffer when one is given. The table is shared by every
 * instance and locked on each access.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Interop.Connect
{
    /// <summary>
    /// The host's controller connections, shared with the managed side through the connection
    /// service (one native connection per interface, counted).
    /// </summary>
    [ComVisible(true)]
    [Guid("000E5335-5F04-49E5-805F-874200D6970F")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConnectService : IConnectService
    {
        /// <summary>
        /// A later connection that gets the same handle replaces the earlier entry.
        /// </summary>
        private static readonly Dictionary<int, ConnectionJet32> _connections = new Dictionary<int, ConnectionJet32>();

        /// <summary>
        /// lpInterfaceParam points at an INTERFACEPARAMW, lpResult (may be zero) receives the CONNECTINFO.
        /// Returns the native result (0 = failed).
        /// </summary>
        public int Connect(IntPtr lpInterfaceParam, out int lphInterface, IntPtr lpResult)
        {
            // Services are created first so that ServiceProvider.Get below can find the connection
            // service.
            ServiceInitializer.CreateServices();
            var connection = new ConnectionJet32(Marshal.PtrToStructure<INTERFACEPARAMWDotNet>(lpInterfaceParam));
            int result = ServiceProvider.Get<IConnectionService>().Connect(connection);
            // The handle is written out even when the connect fails; only the table entry and the
            // info copy are skipped.
            lphInterface = connection.Jet32Handle;
            if (result == 0)
                return 0;
            lock (_connections)
                _connections[connection.Jet32Handle] = connection;

            // Without connection info the caller's buffer is left untouched.
            if (lpResult != IntPtr.Zero && connection.ConnectionInfo is { } info)
            {
                var connectInfo = new CONNECTINFODotNet
                {
                    idController = info.ControllerId,
                    wControllerVersion = (ushort)info.ControllerOsVersion,
                    wBranchVersion = (ushort)info.BranchOsVersion,
                    wControllerOption = (ushort)info.ControllerOption,
                    nJetVMVersion = info.JetVmVersion,
                    dwBaudrate = (uint)info.Baudrate,
                    wTimeout = (ushort)info.Timeout,
                    bOldProtocolForced = info.OldProtocol ? 1 : 0,
                    nCanHardware = info.CanHardwareId,
                    byCanNodeID = info.CanNodeID,
                    nProtocolType = info.ProtocolType,
                    nProtocolVersion = info.ProtocolVersion,
                    byFeatureByte = (byte)info.Features
                };
                // dwSize must be set before StructureToPtr so the copied struct carries its own
                // marshalled size; passing false means the old contents of the buffer are not
                // freed.
                connectInfo.dwSize = (uint)Marshal.SizeOf(connectInfo);
                Marshal.StructureToPtr(connectInfo, lpResult, false);
            }
            return result;
        }

        public int Disconnect(int hInterface)
        {
            ConnectionJet32 connection;
            lock (_connections)
            {
                // An unknown handle returns 0 without calling the service.
                if (!_connections.TryGetValue(hInterface, out connection))
                    return 0;
            }
            int result = ServiceProvider.Get<IConnectionService>().Disconnect(connection);
            // The lock is not held during the service call, and the entry is removed whatever that
            // call returns.
            lock (_connections)
                _connections.Remove(hInterface);
            return result;
        }
    }
}
