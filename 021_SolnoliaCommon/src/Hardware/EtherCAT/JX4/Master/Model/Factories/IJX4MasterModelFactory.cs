/*
 * Produces a new master model, taking no inputs.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model.Factories
{
    public interface IJX4MasterModelFactory
    {
        #region Methods

        IJX4MasterModel Create();

        #endregion
    }
}
