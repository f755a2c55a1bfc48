/*
 * Lists the IPv4 addresses of the machine's active network adapters, each with its subnet mask and
 * adapter name, as read-only value holders. IPv4ToUnit32 turns an address into one big-endian
 * number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace Solnolia.Common.Jet32
{
    public class LocalIpAddressInfo
    {
        private readonly IPAddress _ipAddress;
        private readonly IPAddress _networkMask;
        private readonly string _adapterName;

        /// <summary>
        /// Takes the mask from the IPv4Mask of the address entry and the name of the adapter that
        /// entry came from.
        /// </summary>
        private LocalIpAddressInfo(NetworkInterface networkInterface, UnicastIPAddressInformation ipInfo) : this(ipInfo.Address, ipInfo.IPv4Mask, networkInterface.Name)
        { }

        public static uint IPv4ToUnit32(IPAddress ip)
        {
            uint value = 0;
            foreach (byte octet in ip.GetAddressBytes())
            {
                value <<= 8;
                value |= octet;
            }
            return value;
        }

        public static IEnumerable<LocalIpAddressInfo> GetLocalIpAddressInfo()
        {
            List<LocalIpAddressInfo> result = new List<LocalIpAddressInfo>();
            // Only interfaces that are up and are not loopback are scanned, and only their IPv4
            // unicast addresses are kept. An adapter with two such addresses gives two entries,
            // and one with none gives no entry.
            foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces()
                                                            .Where(nw => nw.OperationalStatus == OperationalStatus.Up)
                                                            .Where(nw => nw.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                                                            .ToArray())
            {
                foreach (var item in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (item.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result.Add(new LocalIpAddressInfo(networkInterface, item));
                    }
                }
            }
            return result;
        }

        public LocalIpAddressInfo(IPAddress ipAddress, IPAddress networkMask, string adapterName)
        {
            _ipAddress = ipAddress;
            _networkMask = networkMask;
            _adapterName = adapterName;
        }

        public IPAddress IpAddress { get { return _ipAddress; } }
        public IPAddress NetworkMask { get { return _networkMask; } }
        public string AdapterName { get { return _adapterName; } }
    }
}
