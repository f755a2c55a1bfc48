/*
 * Supplies new JX4 slave models through the IJX4SlaveModelFactory interface. Each Create call
 * returns a separate instance whose parameter and process data collections start empty.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;

namespace FenvoDor.EtherCatJX4.Slave.Model.Factories
{
    /// <summary>
    /// Factory for JX4 Slave models.
    /// </summary>
    public class JX4SlaveModelFactory: IJX4SlaveModelFactory
    {
        /// <inheritdoc />
        public IJX4SlaveModel Create()
        {
            return new JX4SlaveModel();
        }
    }
}
