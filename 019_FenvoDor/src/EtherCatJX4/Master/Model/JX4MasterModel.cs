/*
 * Holds the bindable state of one JX4 master: its module identity, its SDO entities, the
 * configured and detected slave type names, and the previous-address and port selections. Most
 * properties store their value through SetField, which raises PropertyChanged only when the new
 * value differs. The topology and parameter views therefore react only to real changes. DeviceId,
 * ModuleId and CommDeviceId are plain auto-properties and raise no notification. The parameter
 * view model reads CommDeviceId whenever it writes an SDO value.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;

namespace FenvoDor.EtherCatJX4.Master.Model
{
	public class JX4MasterModel : IJX4MasterModel
	{
		#region IJX4ModuleModel

		private string _moduleName;
		public string ModuleName
		{
			get { return _moduleName; }
			set { SetField(ref _moduleName, value); }
		}

		private string _typeName;
		public string TypeName
		{
			get { return _typeName; }
			set { SetField(ref _typeName, value); }
		}

		private int _stationAddress;
		public int StationAddress
		{
			get { return _stationAddress; }
			set { SetField(ref _stationAddress, value); }
		}

		public int DeviceId { get; set; }
		public int ModuleId { get; set; }
		/// <summary>
		/// CommDeviceId is the device id the parameter view model passes to WriteSdoValue. Changing
		/// it after binding notifies no listener.
		/// </summary>
		public int CommDeviceId { get; set; }
	
		/// <summary>
		/// The collection starts empty, so Entities stays non-null until a caller assigns null.
		/// Adding or removing items notifies through the collection's own events, while replacing
		/// the instance raises Entities.
		/// </summary>
		private ObservableCollection<ISdoEntity> _entities = new ObservableCollection<ISdoEntity>();

		public ObservableCollection<ISdoEntity> Entities
		{
			get { return _entities; }
			set { SetField(ref _entities, value); }
		}

		#endregion IJX4ModuleModel

		#region IJX4MasterModel

		/// <summary>
		/// Each string names a slave module type. The topology view model maps every entry through
		/// EtherCatModulInfoProvider to one tile placed after the bus node.
		/// </summary>
		private ObservableCollection<string> _configSlaves = new ObservableCollection<string>();

		public ObservableCollection<string> ConfigSlaves
		{
			get { return _configSlaves; }
			set { SetField(ref _configSlaves, value); }
		}

		private ObservableCollection<string> _foundSlaves = new ObservableCollection<string>();

		public ObservableCollection<string> FoundSlaves
		{
			get { return _foundSlaves; }
			set { SetField(ref _foundSlaves, value); }
		}

		private string _previousAddress = "";
		public string PreviousAddress
		{
			get { return _previousAddress; }
			set { SetField(ref _previousAddress, value); }
		}

		private ObservableCollection<string> _previousAddressList = new ObservableCollection<string>();

		public ObservableCollection<string> PreviousAddressList
		{
			get { return _previousAddressList; }
			set { SetField(ref _previousAddressList, value); }
		}

		private string _previousPort;
		public string PreviousPort
		{
			get { return _previousPort; }
			set { SetField(ref _previousPort, value); }
		}

		private ObservableCollection<string> _previousPortList = new ObservableCollection<string>();

		public ObservableCollection<string> PreviousPortList
		{
			get { return _previousPortList; }
			set { SetField(ref _previousPortList, value); }
		}

		private bool _previousAddressEnabled;
		public bool PreviousAddressEnabled
		{
			get { return _previousAddressEnabled; }
			set { SetField(ref _previousAddressEnabled, value); }
		}

		#endregion IJX4MasterModel

		#region PropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
				
		/// <summary>
		/// Equality uses EqualityComparer&lt;T&gt;.Default, which for the collections is reference
		/// equality. Assigning the same instance therefore returns false and raises nothing;
		/// otherwise the value is stored and PropertyChanged carries the caller's property name.
		/// </summary>
		private bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}
		#endregion PropertyChanged
	}
}
