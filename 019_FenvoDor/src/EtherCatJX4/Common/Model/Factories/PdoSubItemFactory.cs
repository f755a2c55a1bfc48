/*
 * Creates PdoSubItem wrappers, each around a new SDO sub-item taken from the SDO sub-item factory
 * injected at construction.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;

namespace FenvoDor.EtherCatJX4.Common.Model.Factories
{
    public class PdoSubItemFactory: IPdoSubItemFactory
    {
        private ISdoSubItemFactory _sdoSubItemFactory;

        public PdoSubItemFactory(ISdoSubItemFactory sdoSubItemFactory)
        {
            _sdoSubItemFactory = sdoSubItemFactory;
        }

        public IPdoSubItem Create()
        {
            // The wrapper keeps its data in this inner item.
            return new PdoSubItem(_sdoSubItemFactory.Create());
        }
    }
}
