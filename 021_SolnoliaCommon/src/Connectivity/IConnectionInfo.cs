/*
 * Read-only description of a connected controller: its identity, OS version both as integers and
 * as a Version, link settings such as baud rate and timeout, and protocol type, version and
 * features.
 */
using System;

namespace Solnolia.Common.Connectivity
{
    public interface IConnectionInfo
    {
        int ControllerId { get; }
        uint ControllerOsVersion { get; }
        uint BranchOsVersion { get; }
        Version OsVersion { get; }
        int ControllerOption { get; }
        int JetVmVersion { get; }
        int Baudrate { get; }
        int Timeout { get; }
        bool OldProtocol { get; }
        int CanHardwareId { get; }
        byte CanNodeID { get; }

        int ProtocolType { get; }
        int ProtocolVersion { get; }
        int Features { get; }
    }
}
