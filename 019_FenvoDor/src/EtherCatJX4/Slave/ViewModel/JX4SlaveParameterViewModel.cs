using DevExpress.Mvvm;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using FenvoDor.EtherCatJX4.Common.ViewModel;
using FenvoDor.EtherCatJX4.Common.ViewModel.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace FenvoDor.EtherCatJX4.Slave.ViewModel
{
    /// <summary>
    /// View-model for the parameter page of a JX4 slave.
    /// </summary>
    public class JX4SlaveParameterViewModel
        : IJX4ModuleGridViewModel, INotifyPropertyChanged
    {
        private readonly IJX4SlaveModel _slaveModel;
        private readonly IJX4DataService _jx4DataService;
        private readonly List<ISdoEntityViewModel> _entitiesViewModels;
        private string _searchFilter;
        private IJX4SlaveFactories _slaveFactories;

        /// <summary>
        /// Initializes a new instance of the <see cref="JX4SlaveParameterViewModel"/> class.
        /// </summary>
        /// <param name="model"><see cref="IJX4SlaveModel"/> instance.</param>
        /// <param name="jx4DataService"><see cref="IJX4DataService"/> instance.</param>
        /// <param name="slaveFactories"><see cref="IJX4SlaveFactories"/> instance.</param>
        public JX4SlaveParameterViewModel(IJX4SlaveModel model, IJX4DataService jx4DataService, IJX4SlaveFactories slaveFactories)
        {
            // The same model, data service and factories are used by Init and by every later
            // write.
            _slaveModel = model;
            _jx4DataService = jx4DataService;
            _slaveFactories = slaveFactories;
            _entitiesViewModels = new List<ISdoEntityViewModel>();

            // The Online state controls whether editing is allowed, so a change in it must refresh
            // the command.
            _jx4DataService.PropertyChanged += Jx4DataServiceOnPropertyChanged;

            EditValueChangedCommand = new DelegateCommand<object>(EditValueChanged, CanEditValueChanged);
        }

        /// <summary>
        /// Builds the entity view-models from the parameters of the slave.
        /// </summary>
        public void Init()
        {
            // The entities are built in a local list and swapped in afterwards, so a failure
            // during generation keeps the old list.
            IEntityViewModelFactory entityViewModelFactory = new EntityViewModelFactory();
            List<ISdoEntityViewModel> entityViewModels = new List<ISdoEntityViewModel>();

            GenerateEntityViewModels(entityViewModels, entityViewModelFactory, _slaveFactories, _slaveModel);

            _entitiesViewModels.Clear();
            _entitiesViewModels.AddRange(entityViewModels);
        }

        /// <summary>
        /// Generates the entity view-model list.
        /// </summary>
        /// <param name="entityViewModels"><see cref="ISdoEntityViewModel"/> instance.</param>
        /// <param name="entityViewModelFactory"><see cref="IEntityViewModelFactory"/> instance.</param>
        /// <param name="slaveFactories"><see cref="IJX4SlaveFactories"/> instance.</param>
        /// <param name="slaveModel"><see cref="IJX4SlaveModel"/> instance.</param>
        private void GenerateEntityViewModels(List<ISdoEntityViewModel> entityViewModels, IEntityViewModelFactory entityViewModelFactory, IJX4SlaveFactories slaveFactories, IJX4SlaveModel slaveModel)
        {
            // One entity view-model is created per parameter entity, in model order, and each is
            // bound to this page's data service.
            foreach (ISdoEntity sdoEntity in slaveModel.Parameters)
            {
                ViewModelSdoHelper.GenerateEntityViewModel(sdoEntity, entityViewModels, entityViewModelFactory, slaveFactories, slaveModel, _jx4DataService);
            }
        }

        /// <summary>
        /// Adds the entity view-models to the cyclic update when visible and removes them otherwise.
        /// </summary>
        /// <param name="isVisible">True if the page is visible.</param>
        public void UpdateIsVisible(bool isVisible)
        {
            // Adding and removing both take a snapshot of the current list, so showing and hiding
            // only match up when Init has not run in between.
            if (isVisible)
            {
                _jx4DataService.AddCyclicUpdateGroups(_entitiesViewModels.ToArray());
            }
            else
            {
                _jx4DataService.RemoveCyclicUpdateGroups(_entitiesViewModels.ToArray());
            }
        }

        /// <inheritdoc cref="IJX4ModuleViewModel.EntitiesViewModels" />
        public IEnumerable<object> EntitiesViewModels => _entitiesViewModels;

        /// <inheritdoc cref="IJX4MasterViewModel.SearchFilter" />
        public string SearchFilter
        {
            get => _searchFilter;
            set => SetField(ref _searchFilter, value);
        }

        /// <summary>
        /// Command executed when the visibility of the page changes.
        /// </summary>
        public DelegateCommand<bool> IsVisibleChangedCommand { get; set; }

        private void Jx4DataServiceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IJX4DataService.Online))
            {
                EditValueChangedCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Command that writes an edited value to the device.
        /// </summary>
        public IDelegateCommand EditValueChangedCommand { get; }

        private bool CanEditValueChanged(object e)
        {
            object row = null;
            object column = null;

            // For a check box the row and column are read from the grid cell data that forms the
            // editor's DataContext.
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

            // A parameter is editable only in the Value column, while online, and when its access
            // type is exactly "RW".
            if (row is ISdoItemViewModel sdoItemVm
                && column is GridColumn gridColumn
                && gridColumn.FieldName == nameof(ISdoItemViewModel.Value)
                && _jx4DataService.Online
                && sdoItemVm.AccessType.Equals("RW"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The checks of CanEditValueChanged are repeated here, so no write happens when CanExecute
        /// was skipped.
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

            if (row is ISdoItemViewModel sdoItemVm && column is GridColumn gridColumn && gridColumn.FieldName == nameof(ISdoItemViewModel.Value))
            {
                var oldValue = sdoItemVm.Value;
                var writeResult = false;

                // The write is skipped when the new value equals the current one, and the result
                // then stays false.
                if (_jx4DataService.Online
                    && sdoItemVm.AccessType.Equals("RW") 
                    && !Equals(oldValue, newValue))
                {
                    // The write is addressed by index, subindex and data type on the slave's
                    // communication device.
                    writeResult = _jx4DataService.SdoPdoDataService.WriteSdoValue(sdoItemVm.Index, sdoItemVm.SubIndex, sdoItemVm.Type.DataType, _slaveModel.CommDeviceId, newValue);
                }

                if (e is CheckEdit checkEditControl)
                {
                    // The check box always goes back to the value it had before, whatever the
                    // write returned.
                    checkEditControl.IsChecked = (bool?)oldValue;
                }

                if(e is CellValueChangedEventArgs cellArgsChanged)
                {
                    // The grid event is marked handled when the write failed or did not happen.
                    cellArgsChanged.Handled = !writeResult;
                }
            }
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
            // Equal values do nothing and raise no PropertyChanged.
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
