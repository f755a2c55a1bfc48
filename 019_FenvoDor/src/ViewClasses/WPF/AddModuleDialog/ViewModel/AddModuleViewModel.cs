using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace FenvoDor.ViewClasses.WPF.AddModuleDialog.ViewModel
{
    /// <summary>
    /// View model of the WPF add-module dialog (AddModuleView, shown by HardwareManagerView when the AddModuleView option is
    /// set): the modules that can be added and the insert positions; adding hands the selected module and the position's ID
    /// ("-1" = last position) to the view's add call, after which the positions are refreshed.
    /// </summary>
    public class AddModuleViewModel : INotifyPropertyChanged
    {
        public delegate void AddItemDelegate(Module selectedModule, string insertPos);

        public delegate void RefreshComboboxEntriesDelegate(List<ComboboxEntry> comboboxEntries, ref int nSelectedIndex);

        private AddItemDelegate _addItemCall;
        private RefreshComboboxEntriesDelegate _refreshComboboxEntriesCall;
        private int _selectedPositionIndex;

        public event PropertyChangedEventHandler PropertyChanged;

        public List<Module> Modules { get; private set; } = new List<Module>();

        public List<ComboboxEntry> Positions { get; private set; } = new List<ComboboxEntry>();

        public Module SelectedModule { get; set; }

        public int SelectedPositionIndex
        {
            get => _selectedPositionIndex;
            set
            {
                _selectedPositionIndex = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedPositionIndex)));
            }
        }

        public string ProjectName { get; private set; }

        public string ConfigName { get; private set; }

        public void AddModules(ArrayList arrModules, List<ComboboxEntry> positions, string strMainControllerID, bool bAxisGroups,
            string projectName, string configName, HardwareManagerClient hwmClient)
        {
            Modules = arrModules.OfType<Module>().ToList();
            Positions = positions;
            ProjectName = projectName;
            ConfigName = configName;
            SelectedModule = Modules.FirstOrDefault();
            // The last entry is "Last position".
            SelectedPositionIndex = Positions.Count - 1;
        }

        public void SetAddItemCall(AddItemDelegate addItemCall)
        {
            _addItemCall = addItemCall;
        }

        public void SetRefreshComboboxEntriesCall(RefreshComboboxEntriesDelegate refreshCall)
        {
            _refreshComboboxEntriesCall = refreshCall;
        }

        /// <summary>Adds the selected module at the selected position, then refreshes the positions.</summary>
        public void AddSelectedModule()
        {
            if (SelectedModule == null || SelectedPositionIndex < 0 || SelectedPositionIndex >= Positions.Count)
                return;
            _addItemCall?.Invoke(SelectedModule, Positions[SelectedPositionIndex].ID);
            int index = SelectedPositionIndex;
            _refreshComboboxEntriesCall?.Invoke(Positions, ref index);
            SelectedPositionIndex = index;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Positions)));
        }
    }
}
