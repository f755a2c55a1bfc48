/*
 * Overview view model for one module. It exposes the module model and a command to change the
 * module name. It also holds previous address and port selections with their choice lists and an
 * enabled flag, the same set IJX4MasterModel carries.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows.Input;

    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;

    public interface IJX4ModuleOverviewViewModel : INotifyPropertyChanged
    {
        #region Public Properties

        IJX4ModuleModel ModuleModel { get; }

        ICommand ChangeModuleNameCommand { get; }

        string PreviousAddress { get; set; }

        ObservableCollection<string> PreviousAddressList { get; set; }

        string PreviousPort { get; set; }

        ObservableCollection<string> PreviousPortList { get; set; }

        bool PreviousAddressEnabled { get; set; }

        #endregion

        #region Public Methods and Operators

        void Init();

        void UpdateIsVisible(bool isVisible);

        void ResetInvalidModuleName();

        /// <summary>
        /// Takes the property name as a plain string, with no CallerMemberName default here.
        /// </summary>
        void NotifyPropertyChange(string propertyName);

        #endregion
    }
}
