/*
 * Creates empty SdoEntity instances, with Index 0, a blank Category and no sub-items, for
 * ISdoEntityFactory callers.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;

namespace FenvoDor.EtherCatJX4.Common.Model.Factories
{
    public class SdoEntityFactory: ISdoEntityFactory
    {
        public ISdoEntity Create()
        {
            return new SdoEntity();
        }
    }
}
