/*
 * Wraps one module's info as a topology tile with two bindable flags. HasConflict is set by the
 * topology comparison, and ShowDesignation is switched off for the bus node. Type exposes the name
 * of the module type's enum value, which TypeToImageConverter accepts as a string.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Hardware.EtherCAT.General.ModulType;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel;

namespace FenvoDor.EtherCatJX4.Master.ViewModel
{
	public class JX4ModulViewModel : IJX4ModulViewModel
	{
		private bool _hasConflict;
		/// <summary>
		/// Defaults to true, so every tile shows its designation unless the topology view model
		/// switches it off.
		/// </summary>
		private bool _showDesignation = true;

		public IEtherCatModulInfo ModulInfo { get; }

		public string Type => ModulInfo.ModulType.ToString();

		public bool ShowDesignation
		{
			get => _showDesignation;
			set => SetField(ref _showDesignation, value);
		}

		public bool HasConflict
		{
			get => _hasConflict;
			set => SetField(ref _hasConflict, value);
		}

		public JX4ModulViewModel(IEtherCatModulInfo modulInfo)
		{
			ModulInfo = modulInfo;
		}

		#region PropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Raises PropertyChanged only when the flag actually changes, so setting the same conflict
		/// state again notifies no one.
		/// </summary>
		protected bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}

		#endregion PropertyChanged
	}
}
