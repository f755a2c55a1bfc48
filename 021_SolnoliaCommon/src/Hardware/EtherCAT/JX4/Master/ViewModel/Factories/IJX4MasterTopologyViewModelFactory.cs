/*
 * Builds the master topology view model from the master model, the runtime data service and the
 * master factory bundle.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services;

    public interface IJX4MasterTopologyViewModelFactory
    {
        IJX4MasterTopologyViewModel Create(IJX4MasterModel model, IRuntimeDataService runtimeDataService, IJX4MasterFactories masterFactories);
    }
}
