/*
 * Read-only IP address, port and timeout for one RAS connection.
 */
using System.Net;

namespace RASClient.Contracts.EthercatRasClient
{
    public interface IEthercatRasConnectParam
    {
        IPAddress IpAddress { get; }

        ushort Port { get; }

        uint Timeout { get; }
    }
}
