/*
 * Topology view model over a master model, with an Init step and visibility updates. Unlike most
 * view models here, it does not extend INotifyPropertyChanged.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel
{
    using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;

    public interface IJX4MasterTopologyViewModel
    {
        #region Public Properties

        IJX4MasterModel MasterModel { get; }

        #endregion

        #region Public Methods and Operators

        void Init();

        void UpdateIsVisible(bool isVisible);

        #endregion
    }
}
