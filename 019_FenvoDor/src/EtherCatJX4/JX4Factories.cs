using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Loader;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4
{
    /// <inheritdoc cref="IJX4Factories" />
    internal class JX4Factories : IJX4Factories
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JX4Factories"/> class.
        /// </summary>
        /// <param name="pdoEntityFactory">Factory that creates <see cref="IPdoEntityFactory"/> instances.</param>
        /// <param name="pdoSubItemFactory">Factory that creates <see cref="IPdoSubItemFactory"/> instances.</param>
        /// <param name="sdoEntityFactory">Factory that creates <see cref="ISdoEntityFactory"/> instances.</param>
        /// <param name="sdoSubItemFactory">Factory that creates <see cref="ISdoSubItemFactory"/> instances.</param>
        /// <param name="jx4SdoPdoLoaderFactory">Factory that creates <see cref="IJX4SdoPdoLoaderFactory"/> instances.</param>
        /// <param name="jx4ModuleOverviewViewModelFactory">Factory that creates <see cref="IJX4ModuleOverviewViewModelFactory"/> instances.</param>
        /// <param name="pdoItemViewModelFactory">Factory that creates <see cref="IPdoItemViewModelFactory"/> instances.</param>
        /// <param name="sdoItemViewModelFactory">Factory that creates <see cref="ISdoItemViewModelFactory"/> instances.</param>
        /// <param name="jx4MasterModelFactory">Factory that creates <see cref="IJX4MasterModelFactory"/> instances.</param>
        /// <param name="jx4MasterModelSlaveLoaderFactory">Factory that creates <see cref="IJX4MasterModelSlaveLoaderFactory"/> instances.</param>
        /// <param name="runtimeDataServiceFactory">Factory that creates <see cref="IRuntimeDataServiceFactory"/> instances.</param>
        /// <param name="jx4MasterParameterViewModelFactory">Factory that creates <see cref="IJX4MasterParameterViewModelFactory"/> instances.</param>
        /// <param name="jx4MasterTopologyViewModelFactory">Factory that creates <see cref="IJX4MasterTopologyViewModelFactory"/> instances.</param>
        /// <param name="jx4ModulViewModelFactory">Factory that creates <see cref="IJX4ModulViewModelFactory"/> instances.</param>
        /// <param name="jx4SlaveModelFactory">Factory that creates <see cref="IJX4SlaveModelFactory"/> instances.</param>
        /// <param name="jx4SlaveParameterViewModelFactory">Factory that creates <see cref="IJX4SlaveParameterViewModelFactory"/> instances.</param>
        /// <param name="jx4SlaveProcessDataViewModelFactory">Factory that creates <see cref="IJX4SlaveProcessDataViewModelFactory"/> instances.</param>
        public JX4Factories(
            IPdoEntityFactory pdoEntityFactory
            , IPdoSubItemFactory pdoSubItemFactory
            , ISdoEntityFactory sdoEntityFactory
            , ISdoSubItemFactory sdoSubItemFactory
            , IJX4SdoPdoLoaderFactory jx4SdoPdoLoaderFactory
            , IJX4ModuleOverviewViewModelFactory jx4ModuleOverviewViewModelFactory
            , IPdoItemViewModelFactory pdoItemViewModelFactory
            , ISdoItemViewModelFactory sdoItemViewModelFactory
            , IJX4MasterModelFactory jx4MasterModelFactory
            , IJX4MasterModelSlaveLoaderFactory jx4MasterModelSlaveLoaderFactory
            , IRuntimeDataServiceFactory runtimeDataServiceFactory
            , IJX4MasterParameterViewModelFactory jx4MasterParameterViewModelFactory
            , IJX4MasterTopologyViewModelFactory jx4MasterTopologyViewModelFactory
            , IJX4ModulViewModelFactory jx4ModulViewModelFactory
            , IJX4SlaveModelFactory jx4SlaveModelFactory
            , IJX4SlaveParameterViewModelFactory jx4SlaveParameterViewModelFactory
            , IJX4SlaveProcessDataViewModelFactory jx4SlaveProcessDataViewModelFactory)
        {
            // Each factory is stored unchanged and exposed through a get-only property, so the set
            // of factories is fixed for the lifetime of this instance.
            PdoEntityFactory = pdoEntityFactory;
            PdoSubItemFactory = pdoSubItemFactory;
            SdoEntityFactory = sdoEntityFactory;
            SdoSubItemFactory = sdoSubItemFactory;
            // The loader and the overview, item and entity factories fill the common factory set
            // shared by master and slave pages.
            Jx4SdoPdoLoaderFactory = jx4SdoPdoLoaderFactory;
            Jx4ModuleOverviewViewModelFactory = jx4ModuleOverviewViewModelFactory;
            PdoItemViewModelFactory = pdoItemViewModelFactory;
            SdoItemViewModelFactory = sdoItemViewModelFactory;
            // These four fill the master factory set: the master model, its slave loader, the
            // runtime data service and the master view-models.
            Jx4MasterModelFactory = jx4MasterModelFactory;
            Jx4MasterModelSlaveLoaderFactory = jx4MasterModelSlaveLoaderFactory;
            RuntimeDataServiceFactory = runtimeDataServiceFactory;
            Jx4MasterParameterViewModelFactory = jx4MasterParameterViewModelFactory;
            Jx4MasterTopologyViewModelFactory = jx4MasterTopologyViewModelFactory;
            // The module view-model factory is listed among the master factories, even though its
            // name does not say master.
            Jx4ModulViewModelFactory = jx4ModulViewModelFactory;
            // The last three fill the slave factory set that the slave parameter and process data
            // pages receive as their own factory view.
            Jx4SlaveModelFactory = jx4SlaveModelFactory;
            Jx4SlaveParameterViewModelFactory = jx4SlaveParameterViewModelFactory;
            Jx4SlaveProcessDataViewModelFactory = jx4SlaveProcessDataViewModelFactory;
        }

        /// <inheritdoc cref="IJX4CommonFactories.PdoEntityFactory" />
        public IPdoEntityFactory PdoEntityFactory { get; }

        /// <inheritdoc cref="IJX4CommonFactories.PdoSubItemFactory" />
        public IPdoSubItemFactory PdoSubItemFactory { get; }

        /// <inheritdoc cref="IJX4CommonFactories.SdoEntityFactory" />
        public ISdoEntityFactory SdoEntityFactory { get; }

        /// <inheritdoc cref="IJX4CommonFactories.SdoSubItemFactory" />
        public ISdoSubItemFactory SdoSubItemFactory { get; }

        /// <inheritdoc cref="IJX4CommonFactories.Jx4SdoPdoLoaderFactory" />
        public IJX4SdoPdoLoaderFactory Jx4SdoPdoLoaderFactory { get; }

        /// <inheritdoc cref="IJX4CommonFactories.Jx4ModuleOverviewViewModelFactory" />
        public IJX4ModuleOverviewViewModelFactory Jx4ModuleOverviewViewModelFactory { get; }

        /// <inheritdoc cref="IJX4CommonFactories.PdoItemViewModelFactory" />
        public IPdoItemViewModelFactory PdoItemViewModelFactory { get; }

        /// <inheritdoc cref="IJX4CommonFactories.SdoItemViewModelFactory" />
        public ISdoItemViewModelFactory SdoItemViewModelFactory { get; }

        /// <inheritdoc cref="IJX4MasterFactories.Jx4MasterModelFactory" />
        public IJX4MasterModelFactory Jx4MasterModelFactory { get; }

        /// <inheritdoc cref="IJX4MasterFactories.Jx4MasterModelSlaveLoaderFactory" />
        public IJX4MasterModelSlaveLoaderFactory Jx4MasterModelSlaveLoaderFactory { get; }

        /// <inheritdoc cref="IJX4MasterFactories.RuntimeDataServiceFactory" />
        public IRuntimeDataServiceFactory RuntimeDataServiceFactory { get; }

        /// <inheritdoc cref="IJX4MasterFactories.Jx4MasterParameterViewModelFactory" />
        public IJX4MasterParameterViewModelFactory Jx4MasterParameterViewModelFactory { get; }

        /// <inheritdoc cref="IJX4MasterFactories.Jx4MasterTopologyViewModelFactory" />
        public IJX4MasterTopologyViewModelFactory Jx4MasterTopologyViewModelFactory { get; }

        /// <inheritdoc cref="IJX4MasterFactories.Jx4ModulViewModelFactory" />
        public IJX4ModulViewModelFactory Jx4ModulViewModelFactory { get; }

        /// <inheritdoc cref="IJX4SlaveFactories.Jx4SlaveModelFactory" />
        public IJX4SlaveModelFactory Jx4SlaveModelFactory { get; }

        /// <inheritdoc cref="IJX4SlaveFactories.Jx4SlaveParameterViewModelFactory" />
        public IJX4SlaveParameterViewModelFactory Jx4SlaveParameterViewModelFactory { get; }

        /// <inheritdoc cref="IJX4SlaveFactories.Jx4SlaveProcessDataViewModelFactory" />
        public IJX4SlaveProcessDataViewModelFactory Jx4SlaveProcessDataViewModelFactory { get; }
    }
}
