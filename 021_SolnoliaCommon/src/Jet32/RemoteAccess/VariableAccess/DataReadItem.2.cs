/*
 * Pairs an update item with a freshly created control destination for one data read.
 */
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    class DataReadItem : IDataReadItem
    {
        public IJetUpdateItem JetUpdateItem { get; }
        public CtrldestDotNet _ctrlDest;

        public CtrldestDotNet CtrlDest
        {
            get => _ctrlDest;
            set { _ctrlDest = value; }
        }

        internal DataReadItem(Variable variable, IJetUpdateItem iJetUpdateItem)
        {
            JetUpdateItem = iJetUpdateItem;
            CtrlDest = new CtrldestDotNet();
        }
    }
}
