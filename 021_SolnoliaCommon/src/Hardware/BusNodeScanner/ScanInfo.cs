/*
 * Holds one discovered node as read-only data whose private setters only the constructors set. The
 * three constructors fill it from a native scan record, from a parsed 0x0101 response, or from a
 * GNN and IP text given by the caller. The last has no MAC, mask or gateway and assumes protocol
 * 1.0.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Common.Hardware.BusNodeScanner
{
    public class ScanInfo
    {
        internal ScanInfo(JET32IPSCANINFODotNet jet32Info, string nodeName, int id)
            {
            // szProtocolID must be version text with two to four parts, or the Version constructor
            // throws.
            ProtocolVersion = new Version(jet32Info.szProtocolID);
            MAC = new PhysicalAddress(jet32Info.byMacAddress);
            IP = new IPAddress(jet32Info.ulIPAddress);
            SubnetMask = new IPAddress(jet32Info.ulSubnetMask);
            Gateway = new IPAddress(jet32Info.ulIPGateway);
            GNN = jet32Info.wGlobalNetworkNumber;
            Participant = JetIpScan.ParticipantType.UNKNOWN;
            NodeName = nodeName;
            Id = id;
        }

        internal ScanInfo(JetIpScan.Response0101 response, string nodeName, int id)
        {
            ProtocolVersion = response.ProtocolVersion;
            MAC = response.MacAddress;
            IP = response.IPAddress;
            SubnetMask = response.SubnetMask;
            Gateway = response.Gateway;
            GNN = response.GNN;
            Participant = response.Particpant;
            NodeName = nodeName;
            Id = id;
        }

        public ScanInfo(int gnn, string ipAddr, string nodeName, int id)
        {
            ProtocolVersion = new Version(1, 0);
            MAC = null;
            // IPAddress.Parse throws FormatException for text that is not an IP address.
            IP = IPAddress.Parse(ipAddr);
            SubnetMask = null;
            Gateway = null;
            GNN = gnn;
            Participant = JetIpScan.ParticipantType.UNKNOWN;
            NodeName = nodeName;
            Id = id;
        }

        public Version ProtocolVersion { get; private set; }

        public PhysicalAddress MAC { get; private set; }

        public IPAddress IP { get; private set; }

        public string IpAddress => IP.ToString();

        public IPAddress SubnetMask { get; private set; }

        public IPAddress Gateway { get; private set; }

        public int GNN { get; private set; }

        public JetIpScan.ParticipantType Participant { get; private set; }

        public string NodeName { get; private set; }

        public int Id { get; private set; }

        /// <summary>
        /// True below protocol 1.1, which includes every object from the GNN/IP constructor, since
        /// it sets 1.0.
        /// </summary>
        public bool IsOsUpdateRecommended => ProtocolVersion.CompareTo(JetIpScan.ProtocolVersion_1_1) < 0;

        public override string ToString()
        {
            // ToString(2) prints only major and minor, such as 1.1; a null MAC prints as empty
            // text.
            return $@"{NodeName}, GNN={GNN}, IP={IP}, MAC={MAC}, v={ProtocolVersion.ToString(2)}";
        }
    }
}
