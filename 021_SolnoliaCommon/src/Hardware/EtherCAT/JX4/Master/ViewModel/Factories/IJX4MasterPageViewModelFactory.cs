/*
 * Builds the master page view model from a hardware directory path, the JX4 data service, the
 * master model and the master factory bundle.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;

namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories
{
    public interface IJX4MasterPageViewModelFactory
    {
        IJX4MasterPageViewModel Create(string hardwareDir, IJX4DataService ijx4DataService, IJX4MasterModel masterModel,
            IJX4MasterFactories masterFactories);
    }
}
