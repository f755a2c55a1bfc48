/*
 * Produces a new SDO sub-item, taking no inputs.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories
{
    public interface ISdoSubItemFactory
    {
        #region Methods

        ISdoSubItem Create();

        #endregion
    }
}
