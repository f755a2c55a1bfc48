/*
 * Produces a new slave model with no inputs; the slave factory bundle exposes this factory.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;

    public interface IJX4SlaveModelFactory
    {
        #region Methods

        IJX4SlaveModel Create();

        #endregion
    }
}
