/*
 * Loader with a single Load step that reports success as a bool.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;

    public interface IJX4MasterModelConfigLoader
    {
        #region Public Methods and Operators

        bool Load();

        #endregion
    }
}
