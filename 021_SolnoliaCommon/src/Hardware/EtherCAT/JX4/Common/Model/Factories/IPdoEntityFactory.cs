/*
 * Produces a new PDO entity, taking no inputs.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories
{
    public interface IPdoEntityFactory
    {
        #region Methods

        IPdoEntity Create();

        #endregion
    }
}
