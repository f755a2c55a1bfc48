/*
 * Builds an EtherCAT RAS client from connection parameters and the factories it needs for its
 * wrapper, sub-device views, sub-module views and sub-module comparers.
 */
using RASClient.Contracts.EthercatRasClient.Wrapper.Factories;
using RASClient.Contracts.Model.Factories;

namespace RASClient.Contracts.EthercatRasClient.Factories
{
    public interface IEthercatRasClientFactory
    {
        IEthercatRasClient Create(ICEcRasClientDotNetWrapperFactory wrapperRasClientFactory,
            IEthercatRasConnectParam connectParam,
            IECatSubDeviceViewFactory ecatSubDeviceViewFactory, 
            IECatSubModuleViewFactory ecatSubModuleViewFactory,
            IECatSubModuleViewComparerFactory écatSubModuleViewComparerFactory);
    }
}
