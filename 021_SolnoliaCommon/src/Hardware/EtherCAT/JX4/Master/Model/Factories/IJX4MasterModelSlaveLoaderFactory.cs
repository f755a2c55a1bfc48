/*
 * Builds a slave loader service for a master model and its hardware node.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model.Factories
{
    public interface IJX4MasterModelSlaveLoaderFactory
    {
        #region Methods

        ISlaveLoaderService Create(IJX4MasterModel model, IHardwareNode masterNode);

        #endregion
    }
}
