/*
 * Presents the master's SDO entities as a parameter grid and writes edited values back to the
 * device. Init turns every model entity into entity view models through ViewModelSdoHelper.
 * UpdateIsVisible then registers or unregisters those view models with the data service for cyclic
 * updates. Grid edits reach EditValueChangedCommand either as a CheckEdit or as
 * CellValueChangedEventArgs. The command is enabled only for the Value column of a read-write item
 * while the service is online, and it is re-evaluated whenever the service's Online property
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel;
using Solnolia.Common.Jet32;
using FenvoDor.EtherCatJX4.Common.ViewModel;
using FenvoDor.EtherCatJX4.Common.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Master.ViewModel
{
	public class JX4MasterParameterViewModel : IJX4MasterParameterViewModel
	{
		private readonly IJX4MasterModel _masterModel;
		private readonly IJX4DataService _jx4DataService;
		private readonly IJX4MasterFactories _masterFactories;
		/// <summary>
		/// This list instance lasts for the object's lifetime. Init refills it in place, so the
		/// EntitiesViewModels reference already handed to the view stays valid.
		/// </summary>
		private readonly List<ISdoEntityViewModel> _entitiesViewModels;

		private string _searchFilter;

		public JX4MasterParameterViewModel(IJX4MasterModel model, IJX4DataService jx4DataService, IJX4MasterFactories masterFactories)
		{
			_masterModel = model;
			_jx4DataService = jx4DataService;
			_masterFactories = masterFactories;
			_entitiesViewModels = new List<ISdoEntityViewModel>();

			// This handler keeps the command's enabled state in step with the connection state of
			// the data service.
			_jx4DataService.PropertyChanged += Jx4DataServiceOnPropertyChanged;
			EditValueChangedCommand = new DelegateCommand<Object>(EditValueChanged, CanEditValueChanged);
		}

		public void Init()
		{
			IEntityViewModelFactory entityViewModelFactory = new EntityViewModelFactory();
			List<ISdoEntityViewModel> viewModels = new List<ISdoEntityViewModel>();

			// The view models are built into a fresh list first. If generation throws, Clear is
			// never reached and the existing view models stay as they were.
			GenerateEntityViewModels(viewModels, entityViewModelFactory, _masterFactories, _masterModel, _jx4DataService);

			_entitiesViewModels.Clear();
			_entitiesViewModels.AddRange(viewModels);
		}

		private void GenerateEntityViewModels(List<ISdoEntityViewModel> entityViewModels, IEntityViewModelFactory entityViewModelFactory, IJX4MasterFactories masterFactories, IJX4MasterModel masterModel, IJX4DataService sdoPdoDataService)
		{
			foreach (var subEntity in masterModel.Entities)
				ViewModelSdoHelper.GenerateEntityViewModel(subEntity, entityViewModels, entityViewModelFactory, masterFactories, masterModel, sdoPdoDataService);
		}

		public void UpdateIsVisible(bool isVisible)
		{
			if (isVisible)
			{
				// Both branches pass a snapshot array of the current list. Showing and hiding must
				// therefore see the same Init result, so that the groups removed match the groups
				// added.
				_jx4DataService.AddCyclicUpdateGroups(_entitiesViewModels.ToArray());
			}
			else
			{
				_jx4DataService.RemoveCyclicUpdateGroups(_entitiesViewModels.ToArray());
			}
		}

		public IEnumerable<object> EntitiesViewModels
		{
			get { return _entitiesViewModels; }
		}

		/// <summary>
		/// This property only stores the text and raises PropertyChanged; no filtering happens in
		/// this class.
		/// </summary>
		public string SearchFilter
		{
			get => _searchFilter;
			set => SetField(ref _searchFilter, value);
		}

		private void Jx4DataServiceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if(e.PropertyName == nameof(IJX4DataService.Online))
			{
				EditValueChangedCommand.RaiseCanExecuteChanged();
			}
		}

		#region EditValueChangedCommand

		public IDelegateCommand EditValueChangedCommand { get; }
		/// <summary>
		/// Row and column are taken from either argument shape. The command is disabled for any
		/// other argument, for a row that is not an ISdoItemViewModel, for another column, while
		/// offline, and for an access type other than "RW".
		/// </summary>
		private Boolean CanEditValueChanged(Object e)
		{
			object row = null;
			Object column = null;

			var checkEdit = e as CheckEdit;
			if(checkEdit != null)
			{
				var editGridCellData = checkEdit.DataContext as EditGridCellData;
				if(editGridCellData != null)
				{
					row = editGridCellData.Row;
					column = editGridCellData.Column;
				}
			}

			var cellValueChangedEventArgs = e as CellValueChangedEventArgs;
			if(cellValueChangedEventArgs != null)
			{
				row = cellValueChangedEventArgs.Row;
				column = cellValueChangedEventArgs.Column;
			}

			var item = row as ISdoItemViewModel;
			if(item != null)
			{
				var gridColumn = column as GridColumn;
				if(gridColumn != null && gridColumn.FieldName == "Value" && _jx4DataService.Online && item.AccessType.Equals("RW"))
				{
					return true;
				}
			}


			return false;
		}

		private void EditValueChanged(Object e)
		{

			object row = null;
			Object column = null;
			Object editedValue = null;
			Object value = null;

			var checkEdit = e as CheckEdit;
			if(checkEdit != null)
			{
				var editGridCellData = checkEdit.DataContext as EditGridCellData;
				if(editGridCellData != null)
				{
					row = editGridCellData.Row;
					column = editGridCellData.Column;
					editedValue = editGridCellData.Value;
				}
			}

			var cellValueChangedEventArgs = e as CellValueChangedEventArgs;
			if(cellValueChangedEventArgs != null)
			{
				row = cellValueChangedEventArgs.Row;
				column = cellValueChangedEventArgs.Column;
				editedValue = cellValueChangedEventArgs.Value;
			}

			var item = row as ISdoItemViewModel;
			if(item != null)
			{
				var gridColumn = column as GridColumn;
				if(gridColumn != null && gridColumn.FieldName == "Value")
				{
					value = item.Value;
					bool isValueChanged = false;
					// The write happens only when the service is online, the item is read-write
					// and the edited value differs from the item's current value. Otherwise
					// isValueChanged stays false.
					if(_jx4DataService.Online && item.AccessType.Equals("RW") && !Object.Equals(value, editedValue))
					{
						isValueChanged = _jx4DataService.SdoPdoDataService.WriteSdoValue(item.Index, item.SubIndex, item.Type.DataType, _masterModel.CommDeviceId, editedValue);
					}

					// For a check box, IsChecked is set back to the item's value as read before
					// the write, so the box shows the stored value rather than the click.
					var checkEdit1 = e as CheckEdit;
					if(checkEdit1 != null)
					{
						checkEdit1.IsChecked = (bool?) value;
					}

					var cellValueChangedEventArgs1 = e as CellValueChangedEventArgs;
					if(cellValueChangedEventArgs1 != null)
					{
						// Handled becomes true when no write succeeded or none was attempted, for
						// example offline or with an unchanged value. It becomes false after a
						// successful write.
						cellValueChangedEventArgs1.Handled = !isValueChanged;
					}
				}
			}
		}

		#endregion EditValueChangedCommand

		#region PropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Returns false and raises nothing when the new value equals the old one under
		/// EqualityComparer&lt;T&gt;.Default.
		/// </summary>
		protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}

		#endregion PropertyChanged
	}
}
