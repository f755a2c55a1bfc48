namespace FenvoDor.EtherCat.Diagnosis.Services.Factories
{
    using FenvoDor.EtherCat.Diagnosis.Services;

    using Solnolia.Common.Hardware;
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories;
    using Solnolia.Common.Jet32;
    using Solnolia.Common.Services.Interfaces;
    using Solnolia.Common.Wrapper.Interfaces;

    using RASClient.Contracts.Model.Factories;
    using IJet32AdapterFactory = Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories.IJet32AdapterFactory;

    /// <summary>
    /// A factory for creating instances of type <see cref="IEtherCatDiagnosisDataService"/>
    /// </summary>
    public class EtherCatDiagnosisDataServiceFactory : IEtherCatDiagnosisDataServiceFactory
    {
        /// <summary>
        /// Creates a new instance of type <see cref="IEtherCatDiagnosisDataService"/>
        /// </summary>
        /// <param name="model">The <see cref="IEtherCatDiagnosisModel"/>to be used by the new instances.</param>
        /// <param name="jet32AdapterFactory">The <see cref="IJet32AdapterFactory"/> for creating <see cref="IJet32Adapter"/>
        /// instances.</param>
        /// <param name="hwConfig">The <see cref="IHardwareConfiguration"/> to be used by the new instances.</param>
        /// <param name="messageBoxService">The <see cref="IMessageBoxService"/> to be used by the new instances.</param>
        /// <param name="etherCATInfoServiceFactory">The <see cref="IEtherCATInfoServiceFactory"/> to be used by
        /// the new instances.</param>
        /// <param name="systemWrapperFactory">The <see cref="ISystemWrapperFactory"/> for creating instances of type
        /// <see cref="ISystemWrapper"/> to be used by the new instances.</param>
        /// <param name="ecatSubDeviceViewComparerFactory">The <see cref="IECatSubModuleViewComparerFactory"/> for creating instances of type
        /// <see cref="IECatSubModulViewComparer"/> to be used by the new instances.</param>
        /// <param name="ecatSubModuleViewFactory">The <see cref="IECatSubModuleViewFactory"/> for creating instances of type
        /// <see cref="IECatSubModuleView"/> to be used by the new instances.</param>
        /// <param name="ecatSubDeviceViewFactory">The <see cref="IECatSubDeviceViewFactory"/> for creating instances of type
        /// <see cref="IECatSubDeviceView"/> to be used by the new instances.</param>
        /// <returns>A new instance of type <see cref="IEtherCatDiagnosisDataService"/></returns>
        public IEtherCatDiagnosisDataService Create(
            IEtherCatDiagnosisModel model,
            IJet32AdapterFactory jet32AdapterFactory,
            IHardwareConfiguration hwConfig,
            IMessageBoxService messageBoxService,
            IEtherCATInfoServiceFactory etherCATInfoServiceFactory,
            ISystemWrapperFactory systemWrapperFactory,
            IECatSubDeviceViewFactory ecatSubDeviceViewFactory,
            IECatSubModuleViewFactory ecatSubModuleViewFactory,
            IECatSubModuleViewComparerFactory ecatSubModuleViewComparerFactory,
            IThreadSleepServiceFactory threadSleepServiceFactory)
        {
            // Builds the data service from the supplied model and factories. The arguments are
            // passed in the same order as the constructor's parameters, so reordering either side
            // must keep them matched.
            return new EtherCatDiagnosisDataService(
                model,
                jet32AdapterFactory,
                hwConfig,
                messageBoxService,
                etherCATInfoServiceFactory,
                systemWrapperFactory,
                ecatSubDeviceViewFactory,
                ecatSubModuleViewFactory,
                ecatSubModuleViewComparerFactory);
        }
    }
}
