/*
 * Builds a diagnosis data service from a model plus nine collaborators. Seven of them arrive as
 * factories rather than ready instances, so the service decides when each adapter, info service,
 * sleep service, system wrapper or view object is created. The hardware configuration and the
 * message box service are the only collaborators passed in as instances.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
    using Solnolia.Common.Services.Interfaces;
    using Solnolia.Common.Wrapper.Interfaces;

    using RASClient.Contracts.Model.Factories;

    public interface IEtherCatDiagnosisDataServiceFactory
    {
        #region Methods

        IEtherCatDiagnosisDataService Create(
            IEtherCatDiagnosisModel model,
            IJet32AdapterFactory jet32AdapterFactory,
            IHardwareConfiguration hwConfig,
            IMessageBoxService messageBoxService,
            IEtherCATInfoServiceFactory etherCATInfoServiceFactory,
            ISystemWrapperFactory systemWrapperFactory,
            IECatSubDeviceViewFactory ecatSubDeviceViewFactory,
            IECatSubModuleViewFactory ecatSubModuleViewFactory,
            IECatSubModuleViewComparerFactory ecatSubModuleViewComparerFactory,
            IThreadSleepServiceFactory threadSleepServiceFactory);

        #endregion
    }
}
