/*
 * Builds two rows of module tiles, one for the configured slaves and one for the slaves found on
 * the bus, and marks the positions where their module types differ. Both rows are rebuilt from the
 * master model's slave name lists, and each starts with a bus node tile. RefreshView is the single
 * path that rebuilds the rows, clears conflicts, hides the bus node designation and compares the
 * rows. It runs on Init, on every master model property change, on becoming visible and on each
 * setup mode switch. The found row is rebuilt and compared only while TopologyFoundIsVisible is
 * true.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Solnolia.Common.Hardware.EtherCAT.General.ModulType;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel;
using FenvoDor.EtherCatJX4.Common.ViewModel.Factories;


namespace FenvoDor.EtherCatJX4.Master.ViewModel
{
	public class JX4MasterTopologyViewModel : IJX4MasterTopologyViewModel
	{
		private readonly IRuntimeDataService _runtimeDataService;
		private readonly IJX4MasterFactories _masterFactories;
		private bool _topologyFoundIsVisible;

		public JX4MasterTopologyViewModel(IJX4MasterModel model, IRuntimeDataService runtimeDataService, IJX4MasterFactories masterFactories)
		{
			MasterModel = model;
			_runtimeDataService = runtimeDataService;
			_masterFactories = masterFactories;

			ConfigModules = new ObservableCollection<IJX4ModulViewModel>();
			FoundModules = new ObservableCollection<IJX4ModulViewModel>();

			_runtimeDataService.SetupModeChanged += OnSetupModeChanged;
		}

		/// <summary>
		/// Entering setup mode shows the found row and asks the runtime service for detected
		/// modules before rebuilding. Leaving it hides the row, and RefreshView then skips both the
		/// found list and the comparison.
		/// </summary>
		private void OnSetupModeChanged(object sender, bool e)
		{
			if (e)
			{
				TopologyFoundIsVisible = true;
				_runtimeDataService.GetDetectedModules();
				UpdateFoundModules();
			}
			else
			{
				TopologyFoundIsVisible = false;
			}

			RefreshView();
		}

		/// <summary>
		/// Init must run before model changes are tracked. The headers are auto-properties that
		/// raise no PropertyChanged, so they have to be set before the view reads them.
		/// </summary>
		public void Init()
		{
			ConfigModulesHeader = "Configured hardware:";
			FoundModulesHeader = "Connected hardware:";

			MasterModel.PropertyChanged += MasterModel_OnPropertyChanged;
			RefreshView();
		}

		/// <summary>
		/// RefreshView runs for every property name. Any model change therefore rebuilds the
		/// configured row, even when neither name matches.
		/// </summary>
		private void MasterModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "ConfigModules")
			{
				UpdateConfigModules();
			}

			if (e.PropertyName == "FoundModules")
			{
				UpdateFoundModules();
			}

			RefreshView();
		}

		/// <summary>
		/// Hiding does nothing. Showing refreshes the view and requests detected modules only while
		/// the found row is shown.
		/// </summary>
		public void UpdateIsVisible(bool isVisible)
		{
			if (isVisible)
			{
				if (TopologyFoundIsVisible)
				{
					_runtimeDataService.GetDetectedModules();
				}
				RefreshView();
			}
		}

		#region ConfigModules

		private void UpdateConfigModules()
		{
			ConfigModules.Clear();

			// Index 0 is always the bus node, so position i in ConfigModules lines up with
			// position i in FoundModules when the rows are compared.
			ConfigModules.Add(_masterFactories.Jx4ModulViewModelFactory.Create(EtherCatModulInfoProvider.GetModulInfo(EtherCatModulType.BusNode)));

			foreach (var module in MasterModel.ConfigSlaves)
			{
				var modulInfo = EtherCatModulInfoProvider.GetModulInfo(module);
				var viewModel = _masterFactories.Jx4ModulViewModelFactory.Create(modulInfo);
				ConfigModules.Add(viewModel);
			}
		}

		#endregion ConfigModules

		#region FoundModules

		private void UpdateFoundModules()
		{
			FoundModules.Clear();

			FoundModules.Add(_masterFactories.Jx4ModulViewModelFactory.Create(EtherCatModulInfoProvider.GetModulInfo(EtherCatModulType.BusNode)));

			foreach (var module in MasterModel.FoundSlaves)
			{
				var modulInfo = EtherCatModulInfoProvider.GetModulInfo(module);
				var viewModel = _masterFactories.Jx4ModulViewModelFactory.Create(modulInfo);
				FoundModules.Add(viewModel);
			}
		}

		#endregion FoundModules

		public IJX4MasterModel MasterModel { get; private set; }
		public string ConfigModulesHeader { get; private set; }
		public string FoundModulesHeader { get; private set; }
		public ObservableCollection<IJX4ModulViewModel> ConfigModules { get; private set; }
		public ObservableCollection<IJX4ModulViewModel> FoundModules { get; private set; }

		public bool TopologyFoundIsVisible
		{
			get => _topologyFoundIsVisible;
			set => SetField(ref _topologyFoundIsVisible, value);
		}

		#region private methods

		private void RefreshView()
		{
			UpdateConfigModules();
			if(TopologyFoundIsVisible)
				UpdateFoundModules();
			ResetConflicts();

			UpdateDesignations(ConfigModules);
			if(TopologyFoundIsVisible)
			{
				UpdateDesignations(FoundModules);
				CompareTopologies(ConfigModules, FoundModules);
			}
		}

		/// <summary>
		/// FoundModules is cleared even while the found row is hidden. That list is not rebuilt
		/// then, so flags left from an earlier comparison would otherwise remain.
		/// </summary>
		private void ResetConflicts()
		{
			foreach (var module in ConfigModules)
			{
				module.HasConflict = false;
			}
			
			foreach (var module in FoundModules)
			{
				module.HasConflict = false;
			}
		}

		/// <summary>
		/// Only bus node tiles are changed. Other tiles keep the ShowDesignation they were created
		/// with, which is true for a new JX4ModulViewModel.
		/// </summary>
		private void UpdateDesignations(IList<IJX4ModulViewModel> modules)
		{
			foreach (var module in modules)
			{
				if (module.ModulInfo.ModulType == EtherCatModulType.BusNode)
				{
					module.ShowDesignation = false;
				}
			}
		}

		/// <summary>
		/// Compares the rows position by position up to the length of the longer row. Example:
		/// config [BusNode, DI16, DO16] against found [BusNode, DO16]. Index 0 matches, index 1
		/// flags both tiles, and index 2 exists only in config, so only that tile is flagged.
		/// </summary>
		private void CompareTopologies(IList<IJX4ModulViewModel> modules1, IList<IJX4ModulViewModel> modules2)
		{
			int count1 = modules1.Count;
			int count2 = modules2.Count;

			int maxCount = System.Math.Max(count1, count2);

			for (int i = 0; i < maxCount; i++)
			{
				if (i < count1 && i < count2)
				{
					bool hasConflict = !(modules1[i].ModulInfo.ModulType == modules2[i].ModulInfo.ModulType);
					modules1[i].HasConflict = hasConflict;
					modules2[i].HasConflict = hasConflict;
				}
				else if (i < count1)
				{
					modules1[i].HasConflict = true;
				}
				else if (i < count2)
				{
					modules2[i].HasConflict = true;
				}
			}
		}

		#endregion

		#region PropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			this.OnPropertyChanged(propertyName);
			return true;
		}

		#endregion PropertyChanged
	}
}
