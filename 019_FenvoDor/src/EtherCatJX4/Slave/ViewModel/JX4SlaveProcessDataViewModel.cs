/*
 * Builds the process-data grid of one JX4 slave and writes edits made in that grid back to the
 * device. Init walks the slave model's ProcessData through ViewModelPdoHelper and keeps the result
 * in one list. UpdateIsVisible hands that list to the data service's cyclic update, and
 * UpdateSymbols fills each item's StxVariable from a symbol dictionary. EditValueChangedCommand
 * writes a changed value with WritePdoValue, and the Online flag of the data service is watched so
 * the command's can-execute state follows the connection. Init has to run first, because until
 * then the list is empty and the other calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;
using System.Linq;
using System.Text.RegularExpressions;
using Solnolia.Common.Jet32;
using DevExpress.Mvvm;
using System.Runtime.CompilerServices;
using FenvoDor.EtherCatJX4.Common.ViewModel;
using FenvoDor.EtherCatJX4.Common.ViewModel.Factories;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using System.Windows;

namespace FenvoDor.EtherCatJX4.Slave.ViewModel
{
    /// <summary>
    /// View-model for the processdata page of a JX4 slave.
    /// </summary>
    public class JX4SlaveProcessDataViewModel
        : IJX4SlaveProcessDataViewModel, IJX4ModuleGridViewModel, INotifyPropertyChanged
    {
        private readonly IJX4SlaveModel _slaveModel;
        private readonly IJX4DataService _jx4DataService;
        private readonly IJX4SlaveFactories _slaveFactories;
        /// <summary>
        /// Created once and only refilled in place, so EntitiesViewModels always hands out the same
        /// list instance.
        /// </summary>
        private readonly List<IPdoEntityViewModel> _entitiesViewModels;
        private string _searchFilter;

        /// <summary>
        /// Initializes a new instance of the <see cref="JX4SlaveProcessDataViewModel"/> class.
        /// </summary>
        /// <param name="model"><see cref="IJX4SlaveModel"/> instance.</param>
        /// <param name="jx4DataService"><see cref="IJX4DataService"/> instance.</param>
        /// <param name="slaveFactories"><see cref="IJX4SlaveFactories"/> instance.</param>
        public JX4SlaveProcessDataViewModel(IJX4SlaveModel model
            , IJX4DataService jx4DataService
            , IJX4SlaveFactories slaveFactories)
        {
            _slaveModel = model;
            _jx4DataService = jx4DataService;
            _slaveFactories = slaveFactories;
            _entitiesViewModels = new List<IPdoEntityViewModel>();

            // CanEditValueChanged reads Online, so the grid must be told to ask again whenever
            // Online changes.
            _jx4DataService.PropertyChanged += Jx4DataServiceOnPropertyChanged;

            EditValueChangedCommand = new DelegateCommand<object>(EditValueChanged, CanEditValueChanged);
        }

        /// <inheritdoc cref="IJX4SlaveProcessDataViewModel.Init" />
        public void Init()
        {
            IEntityViewModelFactory entityViewModelFactory = new EntityViewModelFactory();
            List<IPdoEntityViewModel> entityViewModels = new List<IPdoEntityViewModel>();

            // Builds into a temporary list first, so a repeated Init replaces the old entries
            // instead of appending to them.
            GenerateEntityViewModels(entityViewModels, entityViewModelFactory, _slaveFactories, _slaveModel, _jx4DataService);
            
            _entitiesViewModels.Clear();
            _entitiesViewModels.AddRange(entityViewModels);
        }

        /// <summary>
        /// Generates the entity view-model list.
        /// </summary>
        /// <param name="entityViewModels"><see cref="IPdoEntityViewModel"/> instance.</param>
        /// <param name="entityViewModelFactory"><see cref="IEntityViewModelFactory"/> instance.</param>
        /// <param name="slaveFactories"><see cref="IJX4SlaveFactories"/> instance.</param>
        /// <param name="slaveModel"><see cref="IJX4SlaveModel"/> instance.</param>
        /// <param name="sdoPdoDataService"><see cref="IJX4DataService"/> instance.</param>
        private static void GenerateEntityViewModels(List<IPdoEntityViewModel> entityViewModels, IEntityViewModelFactory entityViewModelFactory, IJX4SlaveFactories slaveFactories, IJX4SlaveModel slaveModel, IJX4DataService sdoPdoDataService)
        {
            foreach (IPdoEntity pdoEntity in slaveModel.ProcessData)
            {
                ViewModelPdoHelper.GenerateEntityViewModel(pdoEntity, entityViewModels, entityViewModelFactory, slaveFactories, slaveModel, sdoPdoDataService);
            }
        }

        /// <inheritdoc cref="IJX4SlaveProcessDataViewModel.UpdateIsVisible" />
        public void UpdateIsVisible(bool isVisible)
        {
            // The array is a snapshot of the list at this moment; entries built by a later Init
            // are not in the group until this method is called again.
            if (isVisible)
            {
                _jx4DataService.AddCyclicUpdateGroups(_entitiesViewModels.ToArray());
            }
            else
            {
                _jx4DataService.RemoveCyclicUpdateGroups(_entitiesViewModels.ToArray());
            }
        }

        /// <inheritdoc cref="IJX4SlaveProcessDataViewModel.UpdateSymbols" />
        public void UpdateSymbols(string symbolDevicePrefix, Dictionary<string, string> symbols)
        {
            // For each input or output entity, builds the key symbolDevicePrefix + Category + "."
            // + DI/DO + " " + two-digit number and looks it up in lower case. Example: prefix
            // "M1.", category "Inputs", item "Channel 3" gives "m1.inputs.di 03", so the keys in
            // symbols must already be lower case.
            foreach (IPdoEntityViewModel entityVm in _entitiesViewModels)
            {
                var digital = String.Empty;

                // The match ignores case, and "input" is tested first, so a category containing
                // both words gets "DI". Categories with neither word are skipped, and their items
                // keep their current StxVariable.
                if (entityVm.Category.ToLowerInvariant().Contains("input"))
                {
                    digital = "DI";
                }
                else if (entityVm.Category.ToLowerInvariant().Contains("output"))
                {
                    digital = "DO";
                }
                else
                {
                    continue;
                }

                var prefix = symbolDevicePrefix + entityVm.Category + ".";

                foreach (IPdoItemViewModel pdoItemVm in entityVm.ViewModelItems)
                {
                    // Only the first run of digits counts: "Bit 2 of 8" gives 2. Names without
                    // digits, or with a number too large for int, are left unchanged.
                    var nameMatch = Regex.Match(pdoItemVm.Name, @"\d+");
                    if (nameMatch.Success && int.TryParse(nameMatch.Value, out var number))
                    {
                        // The "00" format pads to at least two digits: 7 becomes "07", while 12
                        // and 123 stay as they are.
                        var identifier = prefix + digital + " " + number.ToString("00");
                        // A missing key sets the item to an empty string, which clears any symbol
                        // from an earlier call.
                        pdoItemVm.StxVariable = symbols.TryGetValue(identifier.ToLowerInvariant(), out var val) ? val : "";
                    }
                }
            }
        }

        private void Jx4DataServiceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IJX4DataService.Online))
            {
                EditValueChangedCommand.RaiseCanExecuteChanged();
            }
        }

        /// <inheritdoc cref="IJX4SlaveProcessDataViewModel.EditValueChangedCommand" />
        public IDelegateCommand EditValueChangedCommand { get; }

        /// <summary>
        /// Accepts two argument shapes, a CheckEdit whose DataContext is EditGridCellData or a
        /// CellValueChangedEventArgs. Any other argument leaves row and column null, and the method
        /// returns false.
        /// </summary>
        private bool CanEditValueChanged(object e)
        {
            object row = null;
            object column = null;

            if (e is CheckEdit checkEdit && checkEdit.DataContext is EditGridCellData cellDataEdit)
            {
                row = cellDataEdit.Row;
                column = cellDataEdit.Column;
            }

            if (e is CellValueChangedEventArgs cellArgs)
            {
                row = cellArgs.Row;
                column = cellArgs.Column;
            }

            // Editing is allowed only in the Value column, only while online, and only for items
            // whose AccessType is exactly "RW". The comparison is case-sensitive, so "rw" does not
            // qualify.
            if (row is IPdoItemViewModel pdoItemVm 
                && column is GridColumn gridColumn 
                && gridColumn.FieldName == nameof(IPdoItemViewModel.Value) 
                && _jx4DataService.Online
                && pdoItemVm.AccessType.Equals("RW"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads row, column and the new value from the same two argument shapes as
        /// CanEditValueChanged and repeats its checks before it writes, because the command may be
        /// invoked without the grid asking CanExecute first.
        /// </summary>
        private void EditValueChanged(object e)
        {
            object row = null;
            object column = null;
            object newValue = null;

            if (e is CheckEdit checkEdit && checkEdit.DataContext is EditGridCellData cellDataEdit)
            {
                row = cellDataEdit.Row;
                column = cellDataEdit.Column;
                newValue = cellDataEdit.Value;
            }

            if (e is CellValueChangedEventArgs cellArgs)
            {
                row = cellArgs.Row;
                column = cellArgs.Column;
                newValue = cellArgs.Value;
            }

            if (row is IPdoItemViewModel pdoItemVm && column is GridColumn gridColumn && gridColumn.FieldName == nameof(IPdoItemViewModel.Value))
            {
                // Captured before the write, so that the checkbox can be reset to it and the new
                // value compared against it.
                var oldValue = pdoItemVm.Value;
                var writeResult = false;

                // The static Equals also handles null on either side. An unchanged value is not
                // written, and writeResult stays false.
                if (_jx4DataService.Online
                    && pdoItemVm.AccessType.Equals("RW")
                    && !Equals(oldValue, newValue))
                {
                    writeResult = _jx4DataService.SdoPdoDataService.WritePdoValue<object>(pdoItemVm.Index, pdoItemVm.SubIndex, pdoItemVm.Type.DataType, _slaveModel.CommDeviceId, newValue);
                }

                // The checkbox always goes back to the value from before the edit, whatever the
                // write returned. It shows a new state only when the item's Value itself changes.
                if (e is CheckEdit checkEditControl)
                {
                    checkEditControl.IsChecked = (bool?)oldValue;
                }

                if (e is CellValueChangedEventArgs cellArgsChanged)
                {
                    // Set to true whenever no write succeeded, which includes an edit that was
                    // skipped because the value had not changed.
                    cellArgsChanged.Handled = !writeResult;
                }
            }
        }

        /// <inheritdoc cref="IJX4ModuleViewModel.EntitiesViewModels" />
        public IEnumerable<object> EntitiesViewModels => _entitiesViewModels;

        /// <inheritdoc cref="IJX4MasterViewModel.SearchFilter" />
        public string SearchFilter
        {
            get => _searchFilter;
            // SetField raises PropertyChanged only when the text really changes, so assigning the
            // same filter again raises nothing.
            set => SetField(ref _searchFilter, value);
        }

        #region Implementation of INotifyPropertyChanged

        /// <inheritdoc cref="INotifyPropertyChanged.PropertyChanged" />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event with the given <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="propertyName">See <see cref="PropertyChangedEventArgs.PropertyName"/></param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call makes raising the event harmless when nothing is
            // subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets the given <paramref name="field"/> to <paramref name="value"/> and calls the
        /// <see cref="OnPropertyChanged"/> if the field is changed.
        /// </summary>
        /// <typeparam name="T">Type of the property.</typeparam>
        /// <param name="field">Reference to a property with both getter and setter.</param>
        /// <param name="value">Desired value for the property.</param>
        /// <param name="propertyName">See <see cref="PropertyChangedEventArgs.PropertyName"/></param>
        /// <returns>True if the value was changed, it is false if the field is already set to the desired value.</returns>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // The default comparer compares strings ordinally, so only a real change of content
            // writes the field and raises the event.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #endregion //Implementation of INotifyPropertyChanged
    }
}
