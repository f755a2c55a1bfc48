/*
 * Factory that builds the grid view model for a slave's parameters from its model, a data service
 * and the slave factories.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;

namespace Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel.Factories
{
    public interface IJX4SlaveParameterViewModelFactory
    {
        IJX4ModuleGridViewModel Create(IJX4SlaveModel model, IJX4DataService sdoPdoDataService, IJX4SlaveFactories slaveFactories);
    }
}
