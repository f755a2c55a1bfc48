/*
 * Builds an overview view model from a module model, the JX4 data service and the common factory
 * bundle, which the master and slave bundles both extend.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;

    public interface IJX4ModuleOverviewViewModelFactory
    {
        IJX4ModuleOverviewViewModel Create(IJX4ModuleModel model, IJX4DataService jx4DataService, IJX4CommonFactories factories);
    }
}
