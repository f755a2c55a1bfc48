/*
 * Backs the EtherCAT diagnosis view. It mirrors values of a diagnosis model, exposes commands that
 * forward state changes and status-log requests to an optional data service, and builds a flat,
 * id-linked list of sub-device and sub-module rows for a tree grid. Model property-change events
 * become change notifications for the matching view-model properties. Data-service events update
 * the setup mode and the configuration-mismatch flag. Warnings is computed from setup mode,
 * mismatch and main-device state; the main-state and mismatch setters and the setup-mode handler
 * re-announce it.
 */
using DevExpress.Mvvm;
using FenvoDor.Properties;
using Solnolia.Common.Hardware.EtherCAT;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel;
using RASClient.Contracts.Enums;
using RASClient.Contracts.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace FenvoDor.EtherCat.Diagnosis.ViewModel
{
    public class EtherCatDiagnosisViewModel : IEtherCatDiagnosisViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field of ConfigurationMismatchDetected; its setter notifies only on a real
        /// change.
        /// </summary>
        private bool _configurationMismatchDetected;
        public ICommand StateRadioButtonClickCommand { get; }
        public ICommand ChangeStateOfSubItemsClickCommand { get; }
        public ICommand MainDeviceStatusChangedCommand { get; }
        public ICommand MainDeviceStatusGotFocusCommand { get; }
        public ICommand MainDeviceStatusLostFocusCommand { get; }
        public ICommand StatusLogButtonClickCommand { get; }
        private StateOfEtherCat _selectedMainDeviceStatus;
        /// <summary>
        /// Target state for sub-device changes; it starts at None until a radio button picks one
        /// and is sent as-is with the selected rows.
        /// </summary>
        private StateOfEtherCat _selectedSubDeviceStatus = StateOfEtherCat.None;
        public EtherCatDiagnosisViewModel(IEtherCatDiagnosisModel model, IEtherCatDiagnosisDataService dataService)
        {
            // model must not be null, because its PropertyChanged event is subscribed here and the
            // count properties read through it.
            Model = model;
            Model.PropertyChanged += Model_PropertyChanged;

            DataService = dataService;
            // The data service is optional; the commands and handlers guard it with null checks,
            // so without it they do nothing and the status-log command cannot execute.
            if (DataService != null)
            {
                DataService.SetupModeChanged += DataService_SetupModeChanged;
                DataService.ConfigurationMismatchDetected += DataService_ConfigurationMismatchDetected;
            }

            StateRadioButtonClickCommand = new DelegateCommand<StateOfEtherCat>(OnStateRadioButtonClick);
            ChangeStateOfSubItemsClickCommand = new DelegateCommand(OnChangeStateOfSubItemsClick);
            MainDeviceStatusChangedCommand = new DelegateCommand(OnMainDeviceStatusChanged);

            MainDeviceStatusChangedCommand = new DelegateCommand(OnMainDeviceStatusChanged);
            // Tells the data service through SetMainStateChangedByUI: true on got-focus and false
            // on lost-focus.
            MainDeviceStatusGotFocusCommand = new DelegateCommand(() => DataService?.SetMainStateChangedByUI(true));
            MainDeviceStatusLostFocusCommand = new DelegateCommand(() => DataService?.SetMainStateChangedByUI(false));

            // CanExecute asks the data service each time it is evaluated and is false when there
            // is none.
            StatusLogButtonClickCommand = new DelegateCommand(OnStatusLogButtonClick, CanExecuteStatusLogButtonClick);

            MainDeviceStatusList = new ObservableCollection<StateOfEtherCat>();
            // Keeps only the enum values for which IsBrowsable returns true, in the order
            // Enum.GetValues returns them.
            foreach (StateOfEtherCat stateEtherCat in Enum.GetValues(typeof(StateOfEtherCat)).Cast<StateOfEtherCat>())
            {
                if (stateEtherCat.IsBrowsable())
                {
                    MainDeviceStatusList.Add(stateEtherCat);
                }
            }
        }

        private void OnMainDeviceStatusChanged()
        {
            // Forwards only the five listed states; any other value, such as None, is not sent to
            // the data service.
            switch (SelectedMainDeviceStatus)
            {
                case StateOfEtherCat.Unknown:
                case StateOfEtherCat.Init:
                case StateOfEtherCat.PreOperational:
                case StateOfEtherCat.SafeOperational:
                case StateOfEtherCat.Operational:
                    DataService?.DoMainDeviceStatusChange(SelectedMainDeviceStatus);
                    break;
            }
        }

        /// <summary>
        /// Collects the Source of every row marked IsSelected and sends them with
        /// SelectedSubDeviceStatus in one call; nothing is sent when no row is selected or the list
        /// has not been built yet.
        /// </summary>
        private void OnChangeStateOfSubItemsClick()
        {
            if (DataService != null && SubDeviceList != null)
            {
                IList<IECatSubDeviceView> selectedSubDeviceViews = new List<IECatSubDeviceView>();
                foreach (vmSubDeviceItem subDeviceItem in SubDeviceList)
                {
                    if (subDeviceItem.IsSelected)
                    {
                        selectedSubDeviceViews.Add(subDeviceItem.Source);
                    }
                }
                if (selectedSubDeviceViews.Count > 0)
                {
                    DataService?.DoSubDevicesStatusChange(selectedSubDeviceViews, SelectedSubDeviceStatus);
                }
            }
        }

        private void OnStateRadioButtonClick(StateOfEtherCat parameter)
        {
            SelectedSubDeviceStatus = parameter;
        }

        private void OnStatusLogButtonClick()
        {
            DataService?.CreateAndShowStatusLog();
        }

        private bool CanExecuteStatusLogButtonClick()
        {
            if (DataService == null)
            {
                return false;
            }
            return DataService.CanCreateAndShowStatusLog();
        }

        /// <summary>
        /// Translates model property names into view-model notifications; names not listed here are
        /// ignored.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IEtherCatDiagnosisModel.StateOfMainDevice))
            {
                // Compares first, so a model value that already matches the selection causes no
                // update; the setter also raises Warnings.
                if (SelectedMainDeviceStatus != Model.StateOfMainDevice)
                {
                    SelectedMainDeviceStatus = Model.StateOfMainDevice;
                    OnPropertyChanged(nameof(SelectedMainDeviceStatus));
                }
            }
            else if (e.PropertyName == nameof(IEtherCatDiagnosisModel.SubDeviceViews))
            {
                // Rebuilds before notifying so bindings read the new list.
                OnSubDevicesChanged();
                OnPropertyChanged(nameof(SubDeviceList));
            }
            else if (e.PropertyName == nameof(IEtherCatDiagnosisModel.NumberOfSubDevicesCurrentlyConnected))
            {
                OnPropertyChanged(nameof(NumberOfSubDevicesCurrentlyConnected));
                // InvalidConfigIcon depends on both counts, so a change to either count
                // re-announces it.
                OnPropertyChanged(nameof(InvalidConfigIcon));
            }
            else if (e.PropertyName == nameof(IEtherCatDiagnosisModel.NumberOfSubDevicesInConfiguration))
            {
                OnPropertyChanged(nameof(NumberOfSubDevicesInConfiguration));
                OnPropertyChanged(nameof(InvalidConfigIcon));
            }
            else if (e.PropertyName == nameof(IEtherCatDiagnosisModel.AllSubDevicesInStatOperational))
            {
                OnPropertyChanged(nameof(AllSubDevicesInStatOperational));
            }
            else if (e.PropertyName == nameof(IEtherCatDiagnosisModel.NumberOfTopologyChanges))
            {
                OnPropertyChanged(nameof(NumberOfTopologyChanges));
            }
            else if (e.PropertyName == nameof(IEtherCatDiagnosisModel.NumberOfTopologyChangesWithError))
            {
                OnPropertyChanged(nameof(NumberOfTopologyChangesWithError));
            }
            else if (e.PropertyName == nameof(Warnings))
            {
                // Matches a model property literally named Warnings and re-announces this class's
                // own computed Warnings.
                OnPropertyChanged(nameof(Warnings));
            }
        }

        /// <summary>
        /// Throws NullReferenceException when the model or its sub-device list is null, so no
        /// partial list is ever assigned.
        /// </summary>
        private void OnSubDevicesChanged()
        {
            if (Model == null)
            {
                throw new NullReferenceException($"'{nameof(Model)}' should not be null!");
            }

            if (Model.SubDeviceViews == null)
            {
                throw new NullReferenceException($"'{nameof(Model)}.{nameof(Model.SubDeviceViews)}' should not be null!");
            }

            // Ids start at 1 and grow across devices and sub-modules; device rows get ParentId 0
            // and sub-module rows the id of their device. For example, device A with two
            // sub-modules followed by device B gives A=1, modules 2 and 3 with parent 1, and B=4.
            int id = 1;
            ObservableCollection<vmSubDeviceItem> buffSubDeviceList = new ObservableCollection<vmSubDeviceItem>();

            foreach (IECatSubDeviceView subDevice in Model.SubDeviceViews)
            {
                int parentId = id;
                vmSubDeviceItem subDeviceItem = new vmSubDeviceItem(id++, 0, subDevice);

                // Keep IsSelected status
                if (SubDeviceList != null)
                {
                    // Check for same subdevice
                    vmSubDeviceItem foundVmSubDeviceItem = SubDeviceList.FirstOrDefault(name => name.Name.Equals(subDevice.Name));
                    // Selection carries over by name: the first old row with an equal name
                    // decides, and a device whose name is no longer present starts unselected.
                    if (foundVmSubDeviceItem != null && foundVmSubDeviceItem.IsSelected)
                    {
                        subDeviceItem.IsSelected = true;
                    }
                }

                buffSubDeviceList.Add(subDeviceItem);

                foreach (var subSubModule in subDevice.SubModules)
                {
                    // Sub-module rows are built from name and notes only, without a Source, so
                    // they count as non-device rows.
                    vmSubDeviceItem subModuleItem = new vmSubDeviceItem(id++, parentId, subSubModule.Name, subSubModule.Notes);     // SubModule without data, just tree level
                    buffSubDeviceList.Add(subModuleItem);
                }
            }

            // The list is replaced whole rather than edited, which keeps the old list intact while
            // selections are copied from it.
            SubDeviceList = buffSubDeviceList;
        }

        private void DataService_SetupModeChanged(object sender, bool setupMode)
        {
            // IsSetupMode raises no change itself, so Warnings is re-announced here.
            IsSetupMode = setupMode;
            OnPropertyChanged(nameof(Warnings));
        }

        private void DataService_ConfigurationMismatchDetected(object sender, bool mismatchDetected)
        {
            ConfigurationMismatchDetected = mismatchDetected;
        }

        private IEtherCatDiagnosisModel Model { get; }

        public bool ConfigurationMismatchDetected
        {
            get { return _configurationMismatchDetected; }
            set
            {
                if (_configurationMismatchDetected != value)
                {
                    _configurationMismatchDetected = value;
                    OnPropertyChanged(nameof(ConfigurationMismatchDetected));
                    // Warnings reads this flag, so its value may have changed too.
                    OnPropertyChanged(nameof(Warnings));
                }
            }
        }

        private IEtherCatDiagnosisDataService DataService { get; }

        public ObservableCollection<StateOfEtherCat> MainDeviceStatusList { get; }

        /// <summary>
        /// Null until the model first reports SubDeviceViews; the click handler and the rebuild
        /// both allow for that.
        /// </summary>
        public ObservableCollection<vmSubDeviceItem> SubDeviceList { get; protected set; }

        public StateOfEtherCat SelectedMainDeviceStatus
        {
            get
            {
                return _selectedMainDeviceStatus;
            }
            set
            {
                if (_selectedMainDeviceStatus != value)
                {
                    _selectedMainDeviceStatus = value;
                    OnPropertyChanged(nameof(SelectedMainDeviceStatus));
                    // Warnings uses this value in its cable-check case.
                    OnPropertyChanged(nameof(Warnings));
                }
            }
        }

        public StateOfEtherCat SelectedSubDeviceStatus
        {
            get
            {
                return _selectedSubDeviceStatus;
            }
            set
            {
                if (_selectedSubDeviceStatus != value)
                {
                    _selectedSubDeviceStatus = value;
                    OnPropertyChanged(nameof(SelectedSubDeviceStatus));
                }
            }
        }

        public int NumberOfSubDevicesInConfiguration
        {
            get
            {
                return Model.NumberOfSubDevicesInConfiguration;
            }
        }

        public int NumberOfSubDevicesCurrentlyConnected
        {
            get
            {
                return Model.NumberOfSubDevicesCurrentlyConnected;
            }
        }

        public string InvalidConfigIcon
        {
            get
            {
                // Shows the warning icon when the main state is None, no sub-devices are
                // configured, or the configured and connected counts differ. For example, 3
                // configured with 2 connected gives Warning.svg, while 3 and 3 with a state other
                // than None gives Ok.svg.
                if ((SelectedMainDeviceStatus == StateOfEtherCat.None) ||
                    (Model.NumberOfSubDevicesInConfiguration < 1) ||
                    (Model.NumberOfSubDevicesInConfiguration != Model.NumberOfSubDevicesCurrentlyConnected))
                {
                    // Invalid configuration
                    return @"pack://application:,,,/FenvoDor;component/EtherCat/Diagnosis/Resources/Warning.svg";
                }
                // Valid configuration
                return @"pack://application:,,,/FenvoDor;component/EtherCat/Diagnosis/Resources/Ok.svg";
            }
        }


        public bool AllSubDevicesInStatOperational
        {
            get
            {
                return Model.AllSubDevicesInStatOperational;
            }
        }

        public int NumberOfTopologyChanges
        {
            get
            {
                return Model.NumberOfTopologyChanges;
            }
        }

        public int NumberOfTopologyChangesWithError
        {
            get
            {
                return Model.NumberOfTopologyChangesWithError;
            }
        }

        /// <summary>
        /// Plain property with no change notification; the data-service handler announces Warnings
        /// after setting it.
        /// </summary>
        public bool IsSetupMode { get; set; }

        public string Warnings
        {
            get
            {
                // The mismatch message takes precedence over the cable hint when both apply;
                // outside setup mode the result is always empty.
                if (IsSetupMode && ConfigurationMismatchDetected)
                {
                    return Resources.ConfigurationMismatchDetected;
                }
                if (IsSetupMode && SelectedMainDeviceStatus == StateOfEtherCat.None)
                {
                    return Resources.PleaseCheckCableConnections;
                }
                return "";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Stores and notifies only when the default equality comparer sees a change, and returns
        /// whether it changed.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
