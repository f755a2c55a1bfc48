/*
 * Creates default SdoSubItem instances, with empty strings, zero numbers and a null Value, for
 * callers such as the loader to fill.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;

namespace FenvoDor.EtherCatJX4.Common.Model.Factories
{
    public class SdoSubItemFactory: ISdoSubItemFactory
    {
        public ISdoSubItem Create()
        {
            return new SdoSubItem();
        }
    }
}
