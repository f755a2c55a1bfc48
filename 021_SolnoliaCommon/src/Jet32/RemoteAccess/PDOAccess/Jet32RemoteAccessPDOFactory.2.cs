/*
 * Creates PDO remote-access objects, hiding the internal Jet32RemoteAccessPDO type behind its
 * public interface.
 */
namespace Solnolia.Common.Jet32.RemoteAccess.PDOAccess
{
    public class Jet32RemoteAccessPDOFactory: IJet32RemoteAccessPDOFactory
    {
        public IJet32RemoteAccessPDO Create(IPdoRequestItem pdoRequestItem)
        {
            return new Jet32RemoteAccessPDO(pdoRequestItem);
        }
    }
}
