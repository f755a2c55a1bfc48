/*
 * Immutable connection settings that Connect copies into the wrapper's init parameters and that
 * the state-change calls reuse as their timeout.
 */
using System.Net;
using RASClient.Contracts.EthercatRasClient;

namespace RASClient.Impl.EthercatRasClient
{
    public class EthercatRasConnectParam : IEthercatRasConnectParam
    {
        public IPAddress IpAddress { get; }
        public ushort Port { get; }
        public uint Timeout { get; }

        public EthercatRasConnectParam(IPAddress ipAddress, ushort port, uint timeout)
        {
            IpAddress = ipAddress;
            Port = port;
            Timeout = timeout;
        }
    }
}
