/*
 * Produces the process data grid view model for a slave by forwarding the model, data service and
 * factory bundle to JX4SlaveProcessDataViewModel. The page view model calls this once in its
 * constructor and forwards symbol updates to the result.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Slave.ViewModel.Factories
{
    /// <summary>
    /// Factory for JX4 slave process data page view models.
    /// </summary>
    public class JX4SlaveProcessDataViewModelFactory : IJX4SlaveProcessDataViewModelFactory
    {
        /// <inheritdoc />
        public IJX4ModuleGridViewModel Create(IJX4SlaveModel model, IJX4DataService sdoPdoDataService, IJX4SlaveFactories slaveFactories)
        {
            return new JX4SlaveProcessDataViewModel(model, sdoPdoDataService, slaveFactories);
        }
    }
}
