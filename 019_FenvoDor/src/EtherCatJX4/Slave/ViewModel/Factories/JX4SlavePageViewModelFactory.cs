/*
 * Creates the page view model for one JX4 slave. The constructor receives the hardwareDir argument
 * as its setup file path, together with the data service, the slave model and the factory bundle,
 * which it uses to load data and build the child view models.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Slave.ViewModel.Factories
{
    /// <summary>
    ///  Factory for JX4 slave page view model.
    /// </summary>
    public class JX4SlavePageViewModelFactory : IJX4SlavePageViewModelFactory
    {
        /// <inheritdoc />
        public IJX4SlavePageViewModel Create(string hardwareDir, IJX4DataService ijx4DataService, IJX4SlaveModel slaveModel,
            IJX4SlaveFactories slaveFactories)
        {
            return new JX4SlavePageViewModel(hardwareDir, ijx4DataService, slaveModel, slaveFactories);
        }
    }
}
