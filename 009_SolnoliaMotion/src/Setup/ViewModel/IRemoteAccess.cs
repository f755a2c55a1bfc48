/*
 * Extends IJet32RemoteAccess with a read-only string identifier named ID.
 */
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Setup.ViewModel
{
    public interface IRemoteAccess : IJet32RemoteAccess
    {
        string ID { get; }
    }
}
