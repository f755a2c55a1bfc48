/*
 * View model of a module's overview tab: it holds the module model, a rename command and the
 * previous address and port values with their choice lists. Each of those five properties raises
 * PropertyChanged under its own name when set. A rename goes through ChangeModuleName, which
 * remembers the current name before writing the new one, so ResetInvalidModuleName can put it
 * back. Init records the starting name.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.Mvvm;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;

namespace FenvoDor.EtherCatJX4.Common.ViewModel
{
    /// <summary>
    /// The overview tab of a JX4 master or slave page: the module's name (renamed through ChangeModuleNameCommand; the host
    /// checks the new name on the model's PropertyChanged and calls ResetInvalidModuleName when another bus node has it)
    /// and the previous address and port of the module in the EtherCAT topology, which EtherCatJX4Host fills and reads.
    /// </summary>
    public class JX4ModuleOverviewViewModel : IJX4ModuleOverviewViewModel
    {
        private readonly IJX4DataService _jx4DataService;
        /// <summary>
        /// Name that ResetInvalidModuleName restores; Init sets it, and so does each accepted
        /// rename, so only the latest rename can be undone.
        /// </summary>
        private string _nameBeforeChange;
        private string _previousAddress;
        private ObservableCollection<string> _previousAddressList;
        private string _previousPort;
        private ObservableCollection<string> _previousPortList;
        private bool _previousAddressEnabled;

        public JX4ModuleOverviewViewModel(IJX4ModuleModel model, IJX4CommonFactories factories, IJX4DataService jx4DataService)
        {
            ModuleModel = model;
            _jx4DataService = jx4DataService;
            // The command parameter of the DevExpress DelegateCommand<string> is taken as the new
            // name.
            ChangeModuleNameCommand = new DelegateCommand<string>(ChangeModuleName);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IJX4ModuleModel ModuleModel { get; }

        public ICommand ChangeModuleNameCommand { get; }

        /// <summary>
        /// Set only through UpdateIsVisible, which raises no PropertyChanged.
        /// </summary>
        public bool IsVisible { get; private set; }

        public string PreviousAddress
        {
            get => _previousAddress;
            set { _previousAddress = value; NotifyPropertyChange(nameof(PreviousAddress)); }
        }

        public ObservableCollection<string> PreviousAddressList
        {
            get => _previousAddressList;
            set { _previousAddressList = value; NotifyPropertyChange(nameof(PreviousAddressList)); }
        }

        public string PreviousPort
        {
            get => _previousPort;
            set { _previousPort = value; NotifyPropertyChange(nameof(PreviousPort)); }
        }

        public ObservableCollection<string> PreviousPortList
        {
            get => _previousPortList;
            set { _previousPortList = value; NotifyPropertyChange(nameof(PreviousPortList)); }
        }

        public bool PreviousAddressEnabled
        {
            get => _previousAddressEnabled;
            set { _previousAddressEnabled = value; NotifyPropertyChange(nameof(PreviousAddressEnabled)); }
        }

        /// <summary>
        /// Records the name at start, so a reset that comes before any rename leaves the name as it
        /// was.
        /// </summary>
        public void Init()
        {
            _nameBeforeChange = ModuleModel.ModuleName;
        }

        public void UpdateIsVisible(bool isVisible)
        {
            IsVisible = isVisible;
        }

        /// <summary>Gives the module back the name it had before the rejected change.</summary>
        public void ResetInvalidModuleName()
        {
            ModuleModel.ModuleName = _nameBeforeChange;
            // The model object itself does not change; raising its property name makes bindings
            // that go through ModuleModel read the name again.
            NotifyPropertyChange(nameof(ModuleModel));
        }

        public void NotifyPropertyChange(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ChangeModuleName(string newName)
        {
            // Example: with the name "A", the values null, "  " or "A" change nothing, while "B"
            // stores "A" and then sets "B".
            if (string.IsNullOrWhiteSpace(newName) || newName == ModuleModel.ModuleName)
                return;
            // Stored before the write, so a rejected "B" can be reset to "A".
            _nameBeforeChange = ModuleModel.ModuleName;
            ModuleModel.ModuleName = newName;
        }
    }
}
