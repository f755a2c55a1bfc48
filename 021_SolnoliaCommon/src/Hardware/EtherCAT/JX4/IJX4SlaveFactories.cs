/*
 * Slave-side factory bundle that adds a slave model factory plus parameter and process data view
 * model factories to the common set.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Factories;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel.Factories;

    public interface IJX4SlaveFactories : IJX4CommonFactories
    {
        #region Public Properties

        IJX4SlaveModelFactory Jx4SlaveModelFactory { get; }

        IJX4SlaveParameterViewModelFactory Jx4SlaveParameterViewModelFactory { get; }

        IJX4SlaveProcessDataViewModelFactory Jx4SlaveProcessDataViewModelFactory { get; }

        #endregion
    }
}
