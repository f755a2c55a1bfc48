/*
 * Creates a new Jet32RemoteAccessPDO for each request item, so callers outside the assembly can
 * get the internal class through its interface.
 */
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;

namespace Solnolia.Common.Jet32.RemoteAccess.PDOAccess
{
    public class Jet32RemoteAccessPDOFactory : IJet32RemoteAccessPDOFactory
    {
        public IJet32RemoteAccessPDO Create(IPdoRequestItem pdoRequestItem)
        {
            return new Jet32RemoteAccessPDO(pdoRequestItem);
        }
    };
}; // Solnolia.Common.Jet32.RemoteAccess.PDOAccess
