/*
 * Factory that creates a new RuntimeDataService on each call. That service subscribes to the data
 * service's setup mode event in its constructor, so each created instance starts forwarding those
 * events at once.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services;

namespace FenvoDor.EtherCatJX4.Master.Model.Services
{
    public class RuntimeDataServiceFactory : IRuntimeDataServiceFactory
    {
        public IRuntimeDataService Create(IJX4DataService sdoPdoDataService, IJX4MasterModel masterModel, IJX4MasterFactories masterFactories)
        {
            return new RuntimeDataService(sdoPdoDataService, masterModel, masterFactories);
        }
    }
}
