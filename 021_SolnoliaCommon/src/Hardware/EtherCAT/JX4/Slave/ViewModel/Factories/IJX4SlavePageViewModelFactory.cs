/*
 * Factory for a slave page view model, built from a hardware directory path, a data service, the
 * slave model and the slave factories.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;

namespace Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel.Factories
{
    public interface IJX4SlavePageViewModelFactory
    {
        IJX4SlavePageViewModel Create(string hardwareDir, IJX4DataService ijx4DataService, IJX4SlaveModel slaveModel, IJX4SlaveFactories slaveFactories);
    }
}
