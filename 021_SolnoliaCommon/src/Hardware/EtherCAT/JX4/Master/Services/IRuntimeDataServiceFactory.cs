/*
 * Builds a runtime data service from the JX4 data service, the master model and the master factory
 * bundle; the topology view model factory takes the result.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
    using Solnolia.Common.Services.Interfaces;

    public interface IRuntimeDataServiceFactory
    {
        #region Methods

        IRuntimeDataService Create(IJX4DataService sdoPdoDataService, IJX4MasterModel masterModel, IJX4MasterFactories masterFactories);

        #endregion
    }
}
