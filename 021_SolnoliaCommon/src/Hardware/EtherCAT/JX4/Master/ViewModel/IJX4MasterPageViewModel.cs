/*
 * Master page view model: a module page that exposes the master model and an overview view model
 * alongside the inherited Module, plus a hook for hardware configuration changes.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel
{
    using System.ComponentModel;

    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;

    public interface IJX4MasterPageViewModel : IJX4ModulePageViewModel, INotifyPropertyChanged
    {
        #region Public Properties

        IJX4MasterModel MasterModel { get; }

        IJX4ModuleOverviewViewModel OverviewViewModel { get; }

        #endregion

        #region Public Methods and Operators

        void OnHardwareConfigChanged();

        #endregion
    }
}
