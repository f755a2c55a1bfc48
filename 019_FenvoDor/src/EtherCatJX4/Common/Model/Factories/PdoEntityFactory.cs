/*
 * Creates empty PdoEntity instances, with Index 0, a blank Category and no sub-items, for
 * IPdoEntityFactory callers.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;

namespace FenvoDor.EtherCatJX4.Common.Model.Factories
{
    public class PdoEntityFactory: IPdoEntityFactory
    {
        public IPdoEntity Create()
        {
            return new PdoEntity();
        }
    }
}
