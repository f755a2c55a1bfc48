using System.Net;
using System.Net.NetworkInformation;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Ethernet-over-EtherCAT settings of a slave port.
    /// </summary>
    public interface IEoEConfiguration
    {
        /// <summary>
        /// Port provides EoE (TCP/IP over EtherCAT)
        /// </summary>
        bool Enable { get; }

        /// <summary>
        /// Delivered MAC address for virtual network adapter on slave
        /// </summary>
        PhysicalAddress VirtualMacAddress { get; }

        /// <summary>
        /// master can activate timestamp of virtual EtherCAT frames
        /// </summary>
        bool TimeStampRequested { get; }

        /// <summary>
        /// True: IP/mac of rx frame not replaced by virtual ip/mac ports
        /// </summary>
        bool PortMode { get; }

        /// <summary>
        /// Master can overwrite IP settings at slave
        /// </summary>
        bool OverwriteIpSettings { get; }

        /// <summary>
        /// IP settings that apply when the master overwrites the slave settings
        /// (OverwriteIpSettings).
        /// </summary>
        IPAddress IpAddress { get; }

        IPAddress SubnetMask { get; }

        IPAddress DefaultGateway { get; }

        IPAddress DnsServer { get; }

        /// <summary>
        /// Host name given to the slave.
        /// </summary>
        string DnsName { get; }
    }
}
