/*
 * Produces a new PDO sub-item, taking no inputs.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories
{
    public interface IPdoSubItemFactory
    {
        #region Methods

        IPdoSubItem Create();

        #endregion
    }
}
