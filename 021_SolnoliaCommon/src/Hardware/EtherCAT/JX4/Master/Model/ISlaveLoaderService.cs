/*
 * Runs a load and reports success as a bool; the slave loader factory builds it.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model
{
    public interface ISlaveLoaderService
    {
        #region Public Methods and Operators

        bool Load();

        #endregion
    }
}
