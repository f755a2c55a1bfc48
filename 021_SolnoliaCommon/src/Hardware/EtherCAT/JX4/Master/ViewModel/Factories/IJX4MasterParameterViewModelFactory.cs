/*
 * Builds the master parameter view model from the master model, the JX4 data service and the
 * master factory bundle.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;

    public interface IJX4MasterParameterViewModelFactory
    {
        IJX4MasterParameterViewModel Create(IJX4MasterModel model, IJX4DataService sdoPdoDataService, IJX4MasterFactories masterFactories);
    }
}
