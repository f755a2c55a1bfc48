/*
 * Builds JX4 module overview view models behind the factory interface. The constructor takes the
 * factories before the data service, which is the reverse of the parameter order in Create.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Common.ViewModel.Factories
{
    public class JX4ModuleOverviewViewModelFactory : IJX4ModuleOverviewViewModelFactory
    {
        public IJX4ModuleOverviewViewModel Create(IJX4ModuleModel model, IJX4DataService jx4DataService, IJX4CommonFactories factories)
        {
            return new JX4ModuleOverviewViewModel(model, factories, jx4DataService);
        }
    }
}
