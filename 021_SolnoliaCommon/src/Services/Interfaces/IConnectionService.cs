/*
 * Contract to connect or disconnect an IConnection, each call returning an int result.
 */
using Solnolia.Common.Connectivity;

namespace Solnolia.Common.Services.Interfaces
{
    public interface IConnectionService
    {
        int Connect(IConnection connection);

        int Disconnect(IConnection connection);
    }
}
