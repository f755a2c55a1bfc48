/*
 * Pairs an update item, fixed at construction, with a control destination object that the
 * constructor creates empty and that can be replaced later through CtrlDest.
 */
using Solnolia.Common.Jet32.ErrorHandling;
using Solnolia.Common.Properties;
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    /// <summary>
    /// DataReadItem
    /// </summary>
    internal class DataReadItem : IDataReadItem
    {
        /// <summary>
        /// CtrlDest reads and writes this same field, so both always refer to the same object.
        /// </summary>
        public CtrldestDotNet _ctrlDest;

        /// <inheritdoc />
        public IJetUpdateItem JetUpdateItem { get; }

        /// <inheritdoc />
        public CtrldestDotNet CtrlDest
        {
            get => _ctrlDest;
            set => _ctrlDest = value;
        }

        internal DataReadItem(Variable variable, IJetUpdateItem iJetUpdateItem)
        {
            JetUpdateItem = iJetUpdateItem;
            // A fresh destination object is created for each item, so no two items share one at
            // start.
            CtrlDest = new CtrldestDotNet();
        }
    }
}
