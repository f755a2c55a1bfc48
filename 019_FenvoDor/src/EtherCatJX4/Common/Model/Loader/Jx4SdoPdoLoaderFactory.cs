/*
 * Creates a Jx4SdoPdoLoader from four factories the caller supplies, in the order its constructor
 * takes them: SDO entity, SDO sub-item, PDO entity, PDO sub-item.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Loader;

namespace FenvoDor.EtherCatJX4.Common.Model.Loader
{
    public class Jx4SdoPdoLoaderFactory: IJX4SdoPdoLoaderFactory
    {
        public IJX4SdoPdoLoader Create(ISdoEntityFactory sdoEntityFactory, ISdoSubItemFactory sdoSubItemFactory, IPdoEntityFactory pdoEntityFactory, IPdoSubItemFactory pdoSubItemFactory)
        {
            return new Jx4SdoPdoLoader(sdoEntityFactory, sdoSubItemFactory, pdoEntityFactory, pdoSubItemFactory);
        }
    }
}
