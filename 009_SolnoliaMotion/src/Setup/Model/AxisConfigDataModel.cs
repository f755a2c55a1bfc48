/*
 * Keeps an axis's configuration as a set of local Jet data items that are filled from an IAxis and
 * its controllers, not read from a device. The constructor creates one item for each entry in
 * ConfigDataItemInfo.Items, and uses a nested DataItem class found by reflection when one matches
 * the ID. Configure records the axis and its hardware address. UpdateAxisData then copies the
 * version, identity, mechanism, modulo type and units into VIRT items and raises
 * ConfigurationChanged when any value differed, and UpdateDebugInfo fills text-only debug items.
 * ConfigModelContext is the context the items see: it reports Disconnected, and whether an item is
 * writable depends on the model's operating state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;

using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Setup.Model
{
	public class AxisConfigDataModel : JetDataItemManager, IConfigDataModel
	{
		
		#region event-interface for observer

		public event EventHandler ConfigurationChanged;
		public event EventHandler OperatingStateChanged;
		
		#endregion event-interface for observer

		#region data module public interface

		public IJetDataItemBase GetItem(string jetID)
		{
			// Looks up the item through the base indexer by its Jet ID.
			return this[jetID];
		}

		#endregion data module public interface

		#region Constructors and destructors
		
		/// <summary>
		/// _ctx must exist before the loop, because items are built with SetupContext, which
		/// returns _ctx. _opState is looked up only after every item has been created.
		/// </summary>
		public AxisConfigDataModel()
		{
			
			// Stays null until Configure supplies an axis.
			_ax = null; //currently not known
			// All-null address: its numbers are -1 and its IP is empty. A first Configure(null,
			// null, null) therefore compares equal to it and reports no change.
			_hardwareAddress = new HardwareAddress(null,null,null);

			_ctx = new ConfigModelContext(this);

			// jede ID wird als JetDataItem im lokalen Model eingetragen
			foreach (var itemInfo in GetDataItemInfos())
				CreateJetDataItem(itemInfo.ID);

			// Every change of the operating-state item is forwarded as OperatingStateChanged.
			_opState = (IJetDataItem<int>)this["VIRT.OperatingState"];
			_opState.ValueChanged += 
				(sender, args) => NotifyOperatingStateChanged();
		}

		~AxisConfigDataModel()
		{
			
		}
		
		#endregion Constructors and destructors
		
		#region Events / event handling

		internal void NotifyOperatingStateChanged()
		{
			// Exceptions from subscribers are swallowed so a handler cannot abort the update that
			// raised the event.
			try
			{
				OperatingStateChanged?.Invoke(this, new EventArgs());
			}
			catch (Exception)
			{
			}
		}

		private void NotifyConfigurationChanged()
		{
			try
			{
				ConfigurationChanged?.Invoke(this, new EventArgs());
			}
			catch (Exception)
			{
			}
		}

		#endregion Events / event handling
		
		#region IConfigDataModel
		
		public AxisType AxisType
		{
			get
			{
				// An empty or missing axis-type item yields null, and DriveType below then yields
				// null as well.
				var axisType = (IJetDataItem<string>)this["VIRT.Config.Axis.AxisType"];
				return (null != axisType && !string.IsNullOrEmpty(axisType.Value))
					? AxisType.GetByName(axisType.Value)
					: null;
			}
		}
		
		public DriveType DriveType
		{
			get 
			{ 
				// Derived from the AxisType lookup, not from the VIRT.Config.Axis.DriveType item.
				return (null != AxisType) 
					? AxisType.DriveType 
					: null;
			}
		}
		
		public MotionOperatingStates OperatingState
		{
			get
			{
				var opState = (IJetDataItem<int>)this["VIRT.OperatingState"];
				// Disabled is the fallback when the item cannot be found.
				return (null != opState) 
					? (MotionOperatingStates)opState.Value
					: MotionOperatingStates.Disabled;
			}
		}
		
		public Version ConfiguredOSVersion
		{
			get
			{
				// Starts as 0.0 for an empty item. A non-empty value that fails to parse returns
				// null, because Version.TryParse sets its out argument to null on failure.
				var osVersion = new Version();
				var item = (IJetDataItem<string>)this["VIRT.Config.Axis.OSVersion"];
				if (!string.IsNullOrEmpty(item.Value))
					Version.TryParse(item.Value, out osVersion);
				return osVersion;
			}
		}
		
		#endregion IConfigDataModel

		#region Overrides
		
		protected override ISetupContext SetupContext { get { return _ctx; } }
		
		#endregion

		#region configuration
		
		/// <summary>
		/// The change flag is computed before the fields are overwritten. The axis is compared by
		/// reference and the address through HardwareAddress.Equals. UpdateAxisData may raise
		/// ConfigurationChanged itself, so one call can raise it twice. Debug items are written
		/// last and never count as a change.
		/// </summary>
		public void Configure(IController mainController, IController deviceController, IAxis axis)
		{
			var newAddress = new HardwareAddress(mainController, deviceController, axis);
			var hasChanged = (_ax != axis) || !Equals(_hardwareAddress, newAddress);

			_hardwareAddress = newAddress;
			if (_ax != axis)
			{ 
				_ax = axis;
			}

			UpdateAxisData();
			if (hasChanged) 
				NotifyConfigurationChanged();

			UpdateDebugInfo(mainController, deviceController, axis);
		}
		
		#endregion configuration

		#region event handling

		private void OnAxisDataChanged(object sender, PropertyChangedEventArgs args)
		{
			UpdateAxisData(); // reads data for axis specific drive types
		}
		
		#endregion event handling
		
		#region Auswertung der Position, Speed, etc.
		
		private void UpdateAxisData()
		{
			// aggregate updates
			var hasChanged = false;

			// Update the OS version
			var axis = _ax;
			// A leading V or v is stripped and the rest is normalised through Version. For
			// example, "V01.02" becomes "01.02" and is stored as "1.2", while a string that does
			// not parse is stored as it is.
			var fwVersion = (null == axis || string.IsNullOrEmpty(axis.Version)) ? string.Empty : axis.Version.TrimStart(new[] { 'V', 'v' });
			var item = (IJetDataItem<string>)this["VIRT.Config.Axis.OSVersion"];
			Version osVersion;
			var newVersion = Version.TryParse(fwVersion, out osVersion)
				? osVersion.ToString()
				: fwVersion;

			// intermediate assignments required due to "lazy" evaluation of ||
			hasChanged |= UpdateValue(item, newVersion);

			// With no axis, only the version item is cleared; all other items keep their previous
			// values.
			if (null != axis)
			{
				hasChanged |= UpdateValue((IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.DeviceID"), axis.ObjectNumber);
				hasChanged |= UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Config.Axis.AxisName"), axis.Name);
				hasChanged |= UpdateValue((IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.AxisMode"), (int)MCAxisConfigData.GetMCAxisMode(axis));
				hasChanged |= UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Config.Axis.AxisType"), axis.AxisType);
				hasChanged |= UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Config.Axis.DriveType"), axis.Info.DriveType.Name);
				hasChanged |= UpdateValue((IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.Mechanism"), axis.IsLinear ? 1 : 2);
				var modulo = (IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.ModuloType");
				// Normal axes give 0. A bidirectional or empty direction gives 1, positive gives 2
				// and negative gives 3. Any other direction string leaves the item unchanged.
				if (axis.IsNormal)
					hasChanged |= UpdateValue(modulo, 0);
				else if (string.IsNullOrEmpty(axis.Direction))
					hasChanged |= UpdateValue(modulo, 1);
				else
					switch (axis.Direction)
					{
						case "bidirectional":
							hasChanged |= UpdateValue(modulo, 1);
							break;
						case "positive":
							hasChanged |= UpdateValue(modulo, 2);
							break;
						case "negative":
							hasChanged |= UpdateValue(modulo, 3);
							break;
					}
				hasChanged |= UpdateValue((IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.Encoder2AsExternalAxis"), axis.CanUseEncoder2AsExternalAxis ? 1 : 0);

				var unitPos = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Position");
				var unitSpeed = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Speed");
				var unitAcc = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Acceleration");
				var unitJerk = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Jerk");
				var speedDim = (IJetDataItem<string>)GetDataItem("VIRT.Config.Dimension.Speed");
				var accDim = (IJetDataItem<string>)GetDataItem("VIRT.Config.Dimension.Acceleration");

				// MC units are looked up in an enum whose name is built from the mechanism. For
				// example, a linear axis with UnitPosition 5 queries "MCLinearPositionUnits" and
				// falls back to "MCLinearPositionUnits-5" when no option is found.
				if (axis.Info.IsMC)
				{
					var type = axis.IsLinear ? "Linear" : "Rotatory";
					hasChanged |= UpdateValue(unitPos, GetUnit($"MC{type}PositionUnits", axis.UnitPosition));
					hasChanged |= UpdateValue(unitSpeed, GetUnit($"MC{type}SpeedUnits", axis.UnitSpeed));
					hasChanged |= UpdateValue(unitAcc, GetUnit($"MC{type}AccelerationUnits", axis.UnitAcceleration));
					hasChanged |= UpdateValue(unitJerk, GetUnit($"MC{type}JerkUnits", axis.UnitJerk));

					// Numerator of speed 
					switch (axis.UnitSpeedSpecifiedIn)
					{
						// Reads unitSpeed.Value, which was written just above, so the unit updates
						// must come first.
						case 1: hasChanged |= UpdateValue(speedDim, unitSpeed.Value); break;
						case 2: hasChanged |= UpdateValue(speedDim, "%"); break;
						// Unknown codes are traced and shown as "?".
						default: Trace.TraceWarning("Unexpected speed dimension: " + axis.UnitSpeedSpecifiedIn); hasChanged |= UpdateValue(speedDim, "?"); break;
					}
					// Denominator of acceleration and jerk
					switch (axis.UnitAccelerationSpecifiedIn)
					{
						case 1: hasChanged |= UpdateValue(accDim, unitAcc.Value); break;
						case 2: hasChanged |= UpdateValue(accDim, "%"); break;
						case 3: hasChanged |= UpdateValue(accDim, "ms"); break;
						default: Trace.TraceWarning("Unexpected acceleration dimension: " + axis.UnitAccelerationSpecifiedIn); hasChanged |= UpdateValue(accDim, "?"); break;
					}
				}
				else
				{
					// Non-MC axes take fixed resource strings chosen only by IsLinear. Speed and
					// acceleration dimensions then copy the unit text.
					hasChanged |= UpdateValue(unitPos, ResMgr.GetString(axis.IsLinear ? 101 : 100));
					hasChanged |= UpdateValue(unitSpeed, ResMgr.GetString(axis.IsLinear ? 202 : 200));
					hasChanged |= UpdateValue(unitAcc, ResMgr.GetString(axis.IsLinear ? 301 : 300));
					hasChanged |= UpdateValue(unitJerk, ResMgr.GetString(axis.IsLinear ? 401 : 400));
					hasChanged |= UpdateValue(speedDim, unitSpeed.Value);
					hasChanged |= UpdateValue(accDim, unitAcc.Value);
				}
			}
			// notify
			if (hasChanged)
				NotifyConfigurationChanged();

		}

		/// <summary>
		/// Fills three text items for diagnostics. When the axis is null or matches no bus,
		/// "&lt;not available&gt;" remains. Because the writes sit inside the try, an exception
		/// during a lookup leaves all three items unchanged.
		/// </summary>
		private void UpdateDebugInfo(IController mainController, IController deviceController, IAxis axis)
		{
			string connection = "<not available>";
			string deviceAccess = "<not available>";
			string mcAccess = "<not available>";

			try
			{
				if (null != axis)
				{
					// JX2 is checked before EtherCAT and CANopen, so only the first matching flag
					// sets the connection text.
					if (axis.Info.CompatibilityJX2)
					{
						connection = $"JX2-Bus *** B = {axis.BoardNumber}, M = {axis.ModuleNumber}, S = {axis.SlaveNumber}";
						deviceAccess = deviceController.ControllerType.Motion.JX2.GetRegister(axis).ToString(CultureInfo.InvariantCulture);
					}
					else if (axis.Info.CompatibilityEtherCAT)
					{
						connection = $"EtherCAT *** S={axis.SlaveNumber}";
						deviceAccess = "<no register access>";
					}
					else if (axis.Info.CompatibilityCANopen)
					{
						connection = $"CANopen *** S={axis.SlaveNumber}";
						deviceAccess = "<no register access>";
					}

					if (axis.Info.IsMC)
					{
						var mcInfo = mainController.ControllerType.Motion.MC;
						// The MC register is read only when the object number lies within the
						// controller's MC axis-ID range.
						mcAccess = mcInfo.AxisID.IsInRange(axis.ObjectNumber)
							? mcInfo.GetRegister(axis.ObjectNumber, 0, 0).ToString(CultureInfo.InvariantCulture)
							: "<invalid MC-Axis>";
					}
					else
						mcAccess = "<no MC-Axis>";
				}

				UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Debug.BoardModuleSlave"), connection);
				UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Debug.BaseRegisterDrive"), deviceAccess);
				UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Debug.BaseRegisterMC"), mcAccess);
			}
			catch (Exception)
			{
				// ups...
			}
		}
		#endregion

		#region YET TO CHECK

		/// <summary>
		/// Writes only when the value differs and reports whether it wrote. The comparison uses
		/// object.Equals, so two nulls count as equal. For example, storing "1.2" over "1.2"
		/// returns false and leaves the item untouched.
		/// </summary>
		private static bool UpdateValue<T>(IJetDataItem<T> item, T newValue) where T : IComparable<T>
		{
			var hasChanged = false;
			if (!Equals(item.Value, newValue))
			{
				item.Value = newValue;
				hasChanged = true;
			}
			return hasChanged;
		}
		
		/// <summary>
		/// Returns "name-value" both when the option is missing and when the lookup throws.
		/// </summary>
		private static string GetUnit(string enumName, int enumValue)
		{
			var defaultText = $"{enumName}-{enumValue}";
			try
			{
				var item = ZenriLixEnums.Get().GetEnumItem(enumName).GetOption(enumValue);
				return (null != item) ? item.Name : defaultText;
			}
			catch
			{
				return defaultText;
			}
		}
		
		#endregion

		#region IJetDataItemProvider

		public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
		{
			// Returns a fresh list, so callers cannot alter ConfigDataItemInfo.Items through it.
			return new List<IJetDataItemInfo>(ConfigDataItemInfo.Items);
		}

		internal T GetValue<T>(IJetDataItemInfo parameter)
		{
			return GetValue<T>(parameter,false);
		}

		internal void SetValue<T>(IJetDataItemInfo parameter, T value)
		{
			SetValue<T>(parameter, value, false);
		}

		#endregion IJetDataItemProvider

		#region Protected and private members

		/// <summary>
		/// Uses a nested item class when one matches the ID; otherwise the base creates a default
		/// item. The nested type needs a constructor taking (ISetupContext, IJetDataItemInfo),
		/// because Activator passes exactly those two arguments.
		/// </summary>
		protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
		{
			Type type = FindType(itemInfo.ID);
			return (type != null)
				? (JetDataItemBase)Activator.CreateInstance(type, SetupContext, itemInfo)
				: base.CreateJetDataItem(itemInfo);
		}

		private Type FindType(string id)
		{
			// Example: "VIRT.Config.Axis.DriveType" becomes
			// "Solnolia.Motion.Setup.Model.AxisConfigDataModel+DataItemVIRT_Config_Axis_DriveType",
			// the class below. The type is searched only in the executing assembly.
			var typeName = $"{GetType().FullName}+DataItem{id.Replace('.', '_')}";
			return Assembly.GetExecutingAssembly().GetType(typeName);
		}
		
		// is used in CreateJetDataItem by reflection, don't remove
		// ReSharper disable once UnusedMember.Local
		protected sealed class DataItemVIRT_Config_Axis_DriveType : JetDataItem<string>
		{
			public DataItemVIRT_Config_Axis_DriveType(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				// Sets the value at construction instead of waiting for the first state update.
				UpdateState();
			}

			protected override void UpdateState()
			{
				var axisType = GetItem<string>("VIRT.Config.Axis.AxisType").Value;
				// An empty axis type yields an empty drive-type name; otherwise the name comes
				// from the AxisType lookup.
				Value = string.IsNullOrEmpty(axisType) ? string.Empty : AxisType.GetByName(axisType).DriveType.Name;
			}
		}

		#endregion Protected and private members
		
		#region Member
		
		private readonly ISetupContext _ctx;
		/// <summary>
		/// Shared by all instances for the non-MC unit texts.
		/// </summary>
		private static readonly IJetResourceManager ResMgr = MotionResources.Strings;
		private readonly IJetDataItem<int> _opState;
		/// <summary>
		/// Replaced on every Configure, and compared with the new address to detect hardware
		/// changes.
		/// </summary>
		private HardwareAddress _hardwareAddress;
		private IAxis _ax;

		/// <summary>
		/// Snapshot of the connections and the bus position of an axis, used only to tell whether
		/// Configure received different hardware. A null axis gives -1 for board, module and slave,
		/// and an empty IP.
		/// </summary>
		private class HardwareAddress
		{
			public HardwareAddress(IController mainController, IController deviceController, IAxis axis)
			{
				MainConnection = (null == mainController) ? null : mainController.ConnectionParam;
				DeviceConnection = (null == deviceController) ? null : deviceController.ConnectionParam;

				IsEthernetAxis = (null != axis) && axis.IsEthernetAxis;
				EthernetType = (null == axis) ? 0 : axis.EthernetType;
				IPAddress = (null == axis) ? string.Empty : axis.IPAddress;

				BoardNumber = (null == axis) ? -1 : axis.BoardNumber;
				ModuleNumber = (null == axis) ? -1 : axis.ModuleNumber;
				SlaveNumber = (null == axis) ? -1 : axis.SlaveNumber;

				IsSimulation = HardwareConfigurationUtilities.IsSimulationAxis(axis);
			}

			#region properties

			private JetConnectionParam MainConnection { get; set; }
			private JetConnectionParam DeviceConnection { get; set; }
			private bool IsEthernetAxis { get; set; }
			private int EthernetType { get; set; }
			private string IPAddress { get; set; }
			private int BoardNumber { get; set; }
			private int ModuleNumber { get; set; }
			private int SlaveNumber { get; set; }
			private bool IsSimulation { get; set; }

			#endregion properties

			#region Methods

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			/// <summary>
			/// Both connections and the simulation flag must match. After that, the comparison
			/// depends on this instance's IsEthernetAxis: Ethernet axes compare type and IP
			/// address, others compare board, module and slave. For example, a non-Ethernet axis at
			/// 1/2/3 against another at 1/2/3 is equal even if their IPs differ.
			/// </summary>
			public override bool Equals(object obj)
			{
				var equal = false;
				var other = obj as HardwareAddress;
				if (null != other)
				{
					equal = Equals(MainConnection, other.MainConnection);
					equal &= Equals(DeviceConnection, other.DeviceConnection);
					equal &= Equals(IsSimulation, other.IsSimulation);

					if (IsEthernetAxis)
					{
						equal &= other.IsEthernetAxis && (EthernetType == other.EthernetType) && Equals(IPAddress, other.IPAddress);;
					}
					else
					{
						equal &= BoardNumber == other.BoardNumber && ModuleNumber == other.ModuleNumber && SlaveNumber == other.SlaveNumber;
					}
				}

				return equal;
			}

			#endregion Methods
		}

		#endregion Member
		
		#region private classes
		
		/// <summary>
		/// Context given to every item. It always reports Disconnected and treats every item as
		/// supported, while writability follows the model's current operating state.
		/// </summary>
		private class ConfigModelContext : ISetupContext
		{
			public event EventHandler ConnectionStateChanged;
			public event EventHandler ConfigurationChanged;
			public event EventHandler OperatingStateChanged;

			public ConfigModelContext(AxisConfigDataModel model)
			{
				_model = model;
			}

			public JetConnectionState ConnectionState => JetConnectionState.Disconnected;

			public bool IsSupported(IJetDataItemInfo itemInfo) { return true; }

			public bool IsWriteable(IJetDataItemInfo itemInfo) { return ConfigDataItemInfo.IsEditable(itemInfo, ConnectionState, _model.OperatingState); }

			public string GetUnit(IJetDataItemInfo itemInfo) { return itemInfo.Unit; }

			public IValueInfo GetValueInfo(IJetDataItemInfo itemInfo) { return itemInfo.ValueInfo; }

			/// <summary>
			/// SingleOrDefault returns null for items without accessors.
			/// </summary>
			public IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo) { return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault); }

			public IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
			{
				var accessList = new List<IJet32RemoteAccess>();
				// Only Mechanism and ModuloType get an accessor, a dummy backed by the model;
				// every other item gets an empty list.
				if (itemInfo.ID.Equals("VIRT.Config.Axis.Mechanism") ||
				    itemInfo.ID.Equals("VIRT.Config.Axis.ModuloType"))
				{
					accessList.Add(new Jet32RemoteAccessDummy<int>(_model, itemInfo, true, true));
				}
				return accessList;
			}

			/// <summary>
			/// No target information is provided for any item.
			/// </summary>
			public string GetTargetInfo(IJetDataItemInfo itemInfo) { return ""; }

			public IJetDataItemInfo GetDataItemInfo(string jetID)
			{
				return _model.GetDataItemInfo(jetID);
			}

			public IJetDataItemBase GetDataItem(string jetID)
			{
				return _model[jetID];
			}

			private readonly AxisConfigDataModel _model;
		}
		
		#endregion private classes
	}
}
