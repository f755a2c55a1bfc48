/*
 * Creates SDO remote-access objects, hiding the internal Jet32RemoteAccessSDO type behind its
 * public interface.
 */
namespace Solnolia.Common.Jet32.RemoteAccess.SDOAccess
{
    public class Jet32RemoteAccessSDOFactory: IJet32RemoteAccessSDOFactory
    {
        public IJet32RemoteAccessSDO Create(ISdoRequestItem sdoRequestItem)
        {
            return new Jet32RemoteAccessSDO(sdoRequestItem);
        }
    }
}
