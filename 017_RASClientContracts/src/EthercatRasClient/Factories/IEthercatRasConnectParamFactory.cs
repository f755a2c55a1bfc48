/*
 * Creates connection parameters from an IP address and a timeout, with or without an explicit
 * port.
 */
using System.Net;

namespace RASClient.Contracts.EthercatRasClient.Factories
{
    public interface IEthercatRasConnectParamFactory
    {
        IEthercatRasConnectParam Create(IPAddress ipAddress, ushort port, uint timeout);

        IEthercatRasConnectParam Create(IPAddress ipAddress, uint timeout);
    }
}
