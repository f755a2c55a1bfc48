/*
 * Produces the parameter grid view model for a slave by forwarding the model, data service and
 * factory bundle to JX4SlaveParameterViewModel. The page view model calls this once in its
 * constructor and keeps the result for the whole page lifetime.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Slave.ViewModel.Factories
{
    /// <summary>
    /// Factory for JX4 slave parameter page view models.
    /// </summary>
    public class JX4SlaveParameterViewModelFactory : IJX4SlaveParameterViewModelFactory
    {
        /// <inheritdoc />
        public IJX4ModuleGridViewModel Create(IJX4SlaveModel model, IJX4DataService sdoPdoDataService, IJX4SlaveFactories slaveFactories)
        {
            return new JX4SlaveParameterViewModel(model, sdoPdoDataService, slaveFactories);
        }
    }
}
