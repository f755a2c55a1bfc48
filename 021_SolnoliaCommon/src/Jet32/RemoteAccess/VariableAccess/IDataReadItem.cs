/*
 * Pairs an update item with the CtrldestDotNet descriptor used to read it.
 */
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    public interface IDataReadItem
    {
        IJetUpdateItem JetUpdateItem { get; }
        CtrldestDotNet CtrlDest { get; }
    }
}
