/*
 * Produces a new SDO entity, taking no inputs.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories
{
    public interface ISdoEntityFactory
    {
        #region Methods

        ISdoEntity Create();

        #endregion
    }
}
