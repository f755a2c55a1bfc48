/*
 * Master-side factory bundle that adds model, slave loader and runtime data service factories,
 * plus three master view model factories, to the common set. The runtime data service, parameter
 * and topology factories each take this bundle back as an argument.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model.Factories;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories;

    public interface IJX4MasterFactories : IJX4CommonFactories
    {
        #region Public Properties

        IJX4MasterModelFactory Jx4MasterModelFactory { get; }

        IJX4MasterModelSlaveLoaderFactory Jx4MasterModelSlaveLoaderFactory { get; }

        IRuntimeDataServiceFactory RuntimeDataServiceFactory { get; }

        #region Master Viewmodels

        IJX4MasterParameterViewModelFactory Jx4MasterParameterViewModelFactory { get; }

        IJX4MasterTopologyViewModelFactory Jx4MasterTopologyViewModelFactory { get; }

        IJX4ModulViewModelFactory Jx4ModulViewModelFactory { get; }

        #endregion

        #endregion
    }
}
