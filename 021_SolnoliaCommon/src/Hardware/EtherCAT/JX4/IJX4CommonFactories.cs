/*
 * Bundle of the factories shared by JX4 master and slave code: model factories for SDO and PDO
 * entities and sub-items, the loader factory, and three view model factories. IJX4MasterFactories
 * and IJX4SlaveFactories both extend it, so either bundle can be passed wherever this one is asked
 * for, as in the module overview view model factory.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Loader;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel.Factories;

    public interface IJX4CommonFactories
    {
        #region Public Properties

        IPdoEntityFactory PdoEntityFactory { get; }

        IPdoSubItemFactory PdoSubItemFactory { get; }

        ISdoEntityFactory SdoEntityFactory { get; }

        ISdoSubItemFactory SdoSubItemFactory { get; }

        IJX4SdoPdoLoaderFactory Jx4SdoPdoLoaderFactory { get; }

        #region ViewModel Factories

        IJX4ModuleOverviewViewModelFactory Jx4ModuleOverviewViewModelFactory { get; }

        IPdoItemViewModelFactory PdoItemViewModelFactory { get; }

        ISdoItemViewModelFactory SdoItemViewModelFactory { get; }

        #endregion

        #endregion
    }
}
