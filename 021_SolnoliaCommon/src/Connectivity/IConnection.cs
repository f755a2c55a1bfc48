/*
 * Exposes an open connection's Jet32 handle, its interface parameters and the info describing it.
 */
using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Common.Connectivity
{
    public interface IConnection
    {
        INTERFACEPARAMWDotNet Jet32InterfaceParameters { get; }
        int Jet32Handle { get; }
        IConnectionInfo ConnectionInfo { get; }
    }
}
