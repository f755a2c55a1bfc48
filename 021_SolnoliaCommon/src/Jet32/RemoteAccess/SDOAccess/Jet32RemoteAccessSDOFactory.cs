/*
 * Creates a new Jet32RemoteAccessSDO for each request item, so callers outside the assembly can
 * get the internal class through its interface.
 */
using Solnolia.Common.Hardware.EtherCAT.General.DataType;

namespace Solnolia.Common.Jet32.RemoteAccess.SDOAccess
{
    public class Jet32RemoteAccessSDOFactory : IJet32RemoteAccessSDOFactory
    {
        public IJet32RemoteAccessSDO Create(ISdoRequestItem sdoRequestItem)
        {
            return new Jet32RemoteAccessSDO(sdoRequestItem);
        }
    };
}; // Solnolia.Common.Jet32.RemoteAccess.SDOAccess
