/*
 * Builds a loader from four factories: an entity factory and a sub-item factory for each of SDO
 * and PDO.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Loader
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;

    public interface IJX4SdoPdoLoaderFactory
    {
        #region Methods

        IJX4SdoPdoLoader Create(
            ISdoEntityFactory sdoEntityFactory,
            ISdoSubItemFactory sdoSubItemFactory,
            IPdoEntityFactory pdoEntityFactory,
            IPdoSubItemFactory pdoSubItemFactory);

        #endregion
    }
}
