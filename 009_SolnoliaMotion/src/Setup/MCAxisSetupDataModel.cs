using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Common.Setup.JetDataItemManager;
using Solnolia.Motion.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Solnolia.Motion.Setup
{
	/// <summary>
	/// Implements the data model for motion control axes.
	/// </summary>
	public class MCAxisSetupDataModel : MCSetupDataModel
	{
		private readonly DataItemVIRT_MCAxis_ActiveGroupInfo _activeGroupInfo;
		private readonly DataItemVIRT_MCShadowAxis_DataSource _shadowAxisDataSource;
		private readonly IJetDataItem<int> _cfgMcDriveType;

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="configDataModel">The related configuration data model instance, belonging to the same JX3.CoordVelo object as this instance.</param>
		public MCAxisSetupDataModel(IConfigDataModel configDataModel)
			: base(configDataModel)
		{
			// -1 marks the model as not yet bound to an axis until the axis overload of Configure
			// runs.
			ObjectNo = -1;
			_activeGroupInfo = (DataItemVIRT_MCAxis_ActiveGroupInfo)CreateJetDataItem("VIRT.MCAxis.ActiveGroupInfo");
			_shadowAxisDataSource = (DataItemVIRT_MCShadowAxis_DataSource)CreateJetDataItem("VIRT.MCShadowAxis.DataSource");
			_cfgMcDriveType = (IJetDataItem<int>)CreateJetDataItem("VIRT.MCAxis.Config.MCDriveType");
		}

		private AxisConfigDataModel AxisConfigModel
		{
			get { return ConfigModel as AxisConfigDataModel; }
		}

		/// <inheritdoc />
		public void Configure(IJet32Connection connection, IAxis axis, IMotionControlContext mcContext)
		{
			// The object number and context are set before the base configuration so that items
			// created there resolve against this axis.
			ObjectNo = axis.ObjectNumber;
			_activeGroupInfo.SetMotionControlContext(mcContext);
			_shadowAxisDataSource.SetMotionControlContext(mcContext);
			// The drive type is written before base configuration so that dependent items see it
			// on their first update.
			_cfgMcDriveType.Value = (int)MCAxisConfigData.GetMCDriveType(axis);
			base.Configure(connection, axis);
		}

		/// <inheritdoc />
		public override void Configure(IJet32Connection connection, IJetModule jetModule)
		{
			// Axis data models must be configured with an axis and a motion context; the module
			// overload is rejected.
			throw new InvalidOperationException();
		}

		/// <inheritdoc />
		public override bool IsSupported(IJetDataItemInfo itemInfo)
		{
			bool result = false;

			// Without an axis configuration model no item is supported and none is writable.
			if (AxisConfigModel != null)
			{
				result = MCDataItemInfo.IsAvailable
				(
					MCVersion,
					itemInfo.ID,
					AxisConfigModel.DriveType,
					AxisConfigModel.ConfiguredOSVersion
				);

				if (AxisConfigModel.AxisType != null)
				{
					if (Equals(itemInfo.ID, "VIRT.MCShadowAxis.DataSource"))
					{
						// The shadow axis data source is hidden for receiver axes even when the
						// version and drive type would allow it.
						result &= !AxisConfigModel.AxisType.IsReceiverAxis;
					}
				}


			}

			return result;
		}

		/// <inheritdoc />
		public override bool IsWriteable(IJetDataItemInfo itemInfo)
		{
			bool result = false;

			if (AxisConfigModel != null)
			{
				// External axes may edit the listed resolution and position limit items regardless
				// of connection and operating state.
				result = OverrideEditingRules(itemInfo) || MCDataItemInfo.IsEditable
				(
					itemInfo,
					ConnectionState,
					AxisConfigModel.OperatingState
				);
			}

			return result;
		}

		private bool OverrideEditingRules(IJetDataItemInfo itemInfo)
		{
			bool result = IsExternalAxis() && ItemsOverrideEditingRules.Contains(itemInfo.ID);
			return result;
		}

		private bool IsExternalAxis()
		{
			bool result = false;

			AxisType axisType;
			if (AxisConfigModel != null && (axisType = AxisConfigModel.AxisType) != null)
			{
				// Both external axis flags count; an unknown axis type is never treated as
				// external.
				result = axisType.IsExternalAxisJX2 || axisType.IsExternalAxis;
			}

			return result;
		}

		/// <summary>
		/// The IDs of data items for which editing rules are overridden.
		/// </summary>
		private static readonly string[] ItemsOverrideEditingRules = new string[]
		{
			"MC013002",
			"MC013003",
			"MC013004",
			"MC013005",
			"MC013006",
		};

		/// <summary>
		/// This data item represents the state of the active axis or geometry group.
		/// Only one of these groups may be active at a time.
		/// </summary>
		protected class DataItemVIRT_MCAxis_ActiveGroupInfo : JetDataItem<bool>
		{
			/// <summary>
			/// Initializes a new instance with the specified data item info.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			public DataItemVIRT_MCAxis_ActiveGroupInfo(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
			{
				_axOpState = (JetIntEnumDataItem)GetItem<int>("MC019003");
				UpdateState();
			}

			internal void SetMotionControlContext(IMotionControlContext mcContext)
			{
				// The context is swapped under the same lock the name lookups use, so a lookup
				// never sees a half-switched context.
				lock (_syncObj)
				{
					_mcContext = mcContext;
				}
			}

			private string GetGeoName(int mcObjNo)
			{
				lock (_syncObj)
				{
					var geo = _mcContext?.GetGeo(mcObjNo);
					// Without a context or a matching object the object number itself is used as
					// the name.
					var name = geo == null ? Convert.ToString(mcObjNo) : geo.Name;
					return name;
				}
			}

			private string GetTechnoName(int mcObjNo)
			{
				lock (_syncObj)
				{
					var techno = _mcContext?.GetTechno(mcObjNo);
					var name = techno == null ? Convert.ToString(mcObjNo) : techno.Name;
					return name;
				}
			}

			private bool IsOperatingStateInactive
			{
				get { return IsConnected && _axOpState.Value == (int)AxisOperatingState.Inactive; }
			}

			protected override bool IsConnectable { get { return true; } }

			protected override void UpdateState()
			{
				var axisObjNo = GetItem<int>("MC019217").Value;
				var geoObjNo = GetItem<int>("MC019228").Value;

				var name = MotionResources.Strings.GetString(82215);

				// Only an inactive operating state while connected changes the name; otherwise it
				// is the default resource string.
				if (IsOperatingStateInactive)
				{
					if (axisObjNo > 0)
					{
						name = string.Format(INFO_TPL, GetTechnoName(axisObjNo));
					}
					else if (geoObjNo > 0)
					{
						name = string.Format(INFO_TPL, GetGeoName(geoObjNo));
					}
					else
					{
						name = MotionResources.Strings.GetString(82215);
					}
				}

				_name = name;
				TargetInfo = name;
				NotifyPropertyChanged("Value");
				NotifyPropertyChanged("Name");
			}

			public override string Name
			{
				get { return _name; }
			}

			/// <inheritdoc />
			public override bool Value
			{
				get { return IsOperatingStateInactive; }
				// Writes are ignored; the value is derived only from the operating state.
				set { }
			}

			private string _name;
			private readonly string INFO_TPL = MotionResources.Strings.GetString(82216);
			readonly object _syncObj = new object();
			IMotionControlContext _mcContext;
			readonly JetIntEnumDataItem _axOpState;
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis unit data item.
		/// </summary>
		protected abstract class DataItemVIRT_MCAxis_UnitBase : JetIntEnumDataItem
		{
			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			/// <param name="idLin">The ID of the data item this instance is based on - linear mechanism case.</param>
			/// <param name="idRot">The ID of the data item this instance is based on - rotary mechanism case.</param>
			protected DataItemVIRT_MCAxis_UnitBase(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo, string idLin, string idRot)
				: base(itemMgr, dataItemInfo)
			{
				// The delegate is stored once so that the same instance can be removed later; a
				// new method-group delegate would still compare equal, but keeping one reference
				// makes the attach and detach pairing explicit.
				_eventHandler = OnBaseItemPropertyChanged;
				_mcPosUnitLin = (JetIntEnumDataItem)GetItem<int>(idLin);
				_mcPosUnitRot = (JetIntEnumDataItem)GetItem<int>(idRot);
				UpdateState();
			}

			public override string Name
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.Name;
					}

					return base.Name;
				}
			}

			public override string TargetInfo
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.TargetInfo;
					}

					return base.TargetInfo;
				}
			}

			public override string Unit
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.Unit;
					}

					return base.Unit;
				}
			}

			public override JetConnectionState ConnectionState
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.ConnectionState;
					}

					return base.ConnectionState;
				}
			}

			public override bool CanEdit
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.CanEdit;
					}

					return base.CanEdit;
				}
			}

			public override bool IsAvailable
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.IsAvailable;
					}

					return base.IsAvailable;
				}
			}

			public override IJetEnumItem EnumItem
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.EnumItem;
					}

					return base.EnumItem;
				}
			}

			public override IEnumerable<IJetEnumOption> ValidEnumOptions
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.ValidEnumOptions;
					}

					return base.ValidEnumOptions;
				}
			}

			public override int Value
			{
				get
				{
					if (_mcPosUnit != null)
					{
						return _mcPosUnit.Value;
					}

					return base.Value;
				}

				set
				{
					// Before a unit item is selected, writes go to this item's own storage instead
					// of being forwarded.
					if (_mcPosUnit == null)
					{
						base.Value = value;
						return;
					}

					_mcPosUnit.Value = value;
				}
			}

			protected override void UpdateState()
			{
				var mechanismItem = GetItem<int>("VIRT.Config.Axis.Mechanism");
				// Mechanism value 2 selects the rotary unit item; every other value, including 0
				// or an unknown one, falls back to the linear item.
				var posUnit = mechanismItem.Value == 2 ? _mcPosUnitRot : _mcPosUnitLin;
				SetPosUnit(posUnit);
			}

			private void SetPosUnit(JetIntEnumDataItem posUnit)
			{
				// Returning early when the same item is selected again keeps the handler from
				// being attached twice, which would double every forwarded notification.
				if (posUnit == _mcPosUnit)
				{
					return;
				}

				// The handler is detached from the previous item first so that changes on the no
				// longer selected unit stop reaching this proxy.
				if (_mcPosUnit != null)
				{
					_mcPosUnit.PropertyChanged -= _eventHandler;
				}

				// The current value is read before the switch and written back after it, so the
				// newly selected unit item is re-assigned its own value once listeners have been
				// told about every forwarded property.
				var tempVal = posUnit.Value;
				_mcPosUnit = posUnit;
				_mcPosUnit.PropertyChanged += _eventHandler;

				// Every forwarded property is announced because all getters switch their source
				// together with the selected item, not only the value.
				foreach (var nn in new[]
				{
					"Name",
					"TargetInfo",
					"Unit",
					"ConnectionState",
					"CanEdit",
					"IsAvailable",
					"EnumItem",
					"ValidEnumOptions",
					"Value"
				})
				{
					NotifyPropertyChanged(nn);
				}

				posUnit.Value = tempVal;
			}

			private void OnBaseItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				NotifyPropertyChanged(e.PropertyName);
			}

			readonly System.ComponentModel.PropertyChangedEventHandler _eventHandler;
			readonly JetIntEnumDataItem _mcPosUnitLin;
			readonly JetIntEnumDataItem _mcPosUnitRot;
			JetIntEnumDataItem _mcPosUnit;
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis position unit data item.
		/// </summary>
		protected class DataItemVIRT_MCAxis_PositionUnit : DataItemVIRT_MCAxis_UnitBase
		{
			/// <inheritdoc />
			public DataItemVIRT_MCAxis_PositionUnit(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, "MC018501", "MC018505")
			{
			}
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis speed unit data item.
		/// </summary>
		protected class DataItemVIRT_MCAxis_SpeedUnit : DataItemVIRT_MCAxis_UnitBase
		{
			/// <inheritdoc />
			public DataItemVIRT_MCAxis_SpeedUnit(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, "MC018502", "MC018506")
			{
			}
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis acceleration unit data item.
		/// </summary>
		protected class DataItemVIRT_MCAxis_AccelerationUnit : DataItemVIRT_MCAxis_UnitBase
		{
			/// <inheritdoc />
			public DataItemVIRT_MCAxis_AccelerationUnit(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, "MC018503", "MC018507")
			{
			}
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis jerk unit data item.
		/// </summary>
		protected class DataItemVIRT_MCAxis_JerkUnit : DataItemVIRT_MCAxis_UnitBase
		{
			/// <inheritdoc />
			public DataItemVIRT_MCAxis_JerkUnit(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, "MC018504", "MC018508")
			{
			}
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis speed dimension data item.
		/// </summary>
		protected class DataItemVIRT_MCAxis_SpeedDimension : JetIntEnumDataItem
		{
			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			public DataItemVIRT_MCAxis_SpeedDimension(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis acceleration dimension data item.
		/// </summary>
		protected class DataItemVIRT_MCAxis_AccelerationDimension : JetIntEnumDataItem
		{
			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			public DataItemVIRT_MCAxis_AccelerationDimension(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis reversing min data item if availability condition is met.
		/// </summary>
		protected class DataItemVIRT_MCAxis_ReversingLimitMin : JetDoubleDataItem
		{
			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			public DataItemVIRT_MCAxis_ReversingLimitMin(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <summary>
			/// Updates availability of item.
			/// </summary>
			protected override void UpdateState()
			{
				var moduloTypeItem = GetItem<int>("VIRT.Config.Axis.ModuloType");
				// A modulo type of 2 hides the minimum reversing limit; the public setter is empty
				// so only this update changes availability.
				base.IsAvailable = !(moduloTypeItem.Value == 2);
			}

			/// <inheritdoc/>
			public override bool IsAvailable { set { } }
		}

		/// <summary>
		/// Implements a proxy data item that forwards the members to the real axis reversing max data item if availability condition is met.
		/// </summary>
		protected class DataItemVIRT_MCAxis_ReversingLimitMax : JetDoubleDataItem
		{
			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			public DataItemVIRT_MCAxis_ReversingLimitMax(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <summary>
			/// Updates availability of item.
			/// </summary>
			protected override void UpdateState()
			{
				var moduloTypeItem = GetItem<int>("VIRT.Config.Axis.ModuloType");
				// A modulo type of 3 hides the maximum reversing limit.
				base.IsAvailable = !(moduloTypeItem.Value == 3);
			}

			/// <inheritdoc/>
			public override bool IsAvailable { set { } }
		}

		/// <summary>
		/// Implements a data item that exposes the travel range between the axis position limits.
		/// </summary>
		protected class DataItemVIRT_MCAxis_TravelRange : JetDoubleDataItem
		{
			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			public DataItemVIRT_MCAxis_TravelRange(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				_name = base.Name;
				UpdateState();
			}

			public override string Name
			{
				get { return _name; }
			}

			private void SetName(string value)
			{
				if (!Equals(_name, value))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}

			protected override void UpdateState()
			{
				var posMaxItem = GetItem<double>("MC013005");
				var posMinItem = GetItem<double>("MC013006");
				var mechanismItem = GetItem<int>("VIRT.Config.Axis.Mechanism");

				// The display name changes only for mechanism values 1 and 2; any other value
				// keeps the last name set, which starts as the base name.
				if (mechanismItem.Value == 1)
				{
					SetName(MotionResources.Strings.GetString(7016));
				}
				else if (mechanismItem.Value == 2)
				{
					SetName(MotionResources.Strings.GetString(7006));
				}

				// Travel range is the maximum position minus the minimum position, so a maximum of
				// 500 and a minimum of -100 gives 600; a minimum above the maximum yields a
				// negative range.
				Value = posMaxItem.Value - posMinItem.Value;
				TargetInfo = string.Format("'{0}' - '{1}'", posMaxItem.Name, posMinItem.Name);
			}

			string _name;
		}

		/// <summary>
		/// Implements a proxy data item that exposes information about error status of geometry on axis root level.
		/// </summary>
		protected class DataItemVIRT_MCAxis_UserError : JetIntEnumDataItem
		{
			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			public DataItemVIRT_MCAxis_UserError(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <summary>
			/// Updates the error state of the item.
			/// </summary>
			protected override void UpdateState()
			{
				var opStateItem = GetItem<int>("MC019002");
				var cntErrItem = GetItem<int>("MC019102");
				var errEnumItem = ItemInfo.ValueInfo.EnumItem;

				// An operating state of 4 always reports red, regardless of the error counter;
				// otherwise zero errors means no error and any other count means yellow.
				if (opStateItem.Value == 4)
				{
					Value = errEnumItem.GetOption("Red").Value;
					return;
				}

				if (cntErrItem.Value == 0)
				{
					Value = errEnumItem.GetOption("NoError").Value;
					return;
				}

				Value = errEnumItem.GetOption("Yellow").Value;
			}
		}

		/// <summary>
		/// Implements a proxy data item that exposes information about error status of axis/geometry on axis root level.
		/// </summary>
		protected class DataItemVIRT_MCAxis_AxisError : JetIntEnumDataItem
		{
			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The related <see cref="ISetupContext"/> instance.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			public DataItemVIRT_MCAxis_AxisError(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <summary>
			/// Updates the error state of the item.
			/// </summary>
			protected override void UpdateState()
			{
				var opStateItem = GetItem<int>("MC019003");
				var cntErrItem = GetItem<int>("MC019103");
				var errEnumItem = ItemInfo.ValueInfo.EnumItem;

				// Disabled states return without assigning, so the item keeps whatever error state
				// it showed before; unlisted enum values do the same.
				switch ((AxisOperatingState)opStateItem.Value)
				{
					case AxisOperatingState.Inactive:
					case AxisOperatingState.Reference:
					case AxisOperatingState.ReferenceStop:
					case AxisOperatingState.Idle:
					case AxisOperatingState.Motion:
						{
							var name = cntErrItem.Value == 0 ? "NoError" : "Yellow";
							Value = errEnumItem.GetOption(name).Value;
						}

						return;
					case AxisOperatingState.Reset:
					case AxisOperatingState.Error:
						Value = errEnumItem.GetOption("Red").Value;
						return;
					case AxisOperatingState.Disabled:
					case AxisOperatingState.DisabledCrash:
						return;
				}
			}
		}

		/// <summary>
		/// Encapsulates access to data item with symbolic ID VIRT.MCAxis.MCAxisMode
		/// </summary>
		protected sealed class DataItemVIRT_MCAxis_MCAxisMode : JetIntDataItem
		{
			/// <inheritdoc />
			public DataItemVIRT_MCAxis_MCAxisMode(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			protected override void UpdateState()
			{
				var opMode = GetItem<int>("MC010001").Value;
				var version = GetVersion();
				var driveType = GetItem<int>("MC010003").Value;
				// For drive type 0 the operating mode values 2 and 3 are swapped to 5 and 4; all
				// other combinations pass the raw mode through.
				if (driveType == 0)
				{
					switch (opMode)
					{
						case 2:
							opMode = 5;
							break;
						case 3:
							opMode = 4;
							break;
					}
				}

				Value = opMode;
			}

			private Version GetVersion()
			{
				Version version;
				var strVersion = GetItem<string>("VIRT.MC.Version").Value;
				if (!Version.TryParse(strVersion, out version))
				{
					version = new Version(0, 0, 0, 0);
				}

				return version;
			}

			static readonly Version v = new Version(1, 20, 0, 63);
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "VIRT.MCAxis.RequiredMotorSpeed".
		/// </summary>
		protected sealed class DataItemVIRT_MCAxis_RequiredMotorSpeed : JetDoubleDataItem
		{
			/// <inheritdoc />
			public DataItemVIRT_MCAxis_RequiredMotorSpeed(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <inheritdoc />
			protected override void UpdateState()
			{
				var mechanism = GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
				var maxSpeed = GetItem<double>("MC013007").Value;
				var encRes = GetItem<double>("MC013003").Value;
				var posRes = GetItem<double>("MC013004").Value;
				var pos = GetItem<double>("MC013002").Value;

				var useMetricUnit = mechanism == 1;

				var motorSpeed = 0.0;
				// Any exception from the unit conversions leaves the speed at 0 instead of
				// propagating. Floating-point division by zero does not throw, so a zero
				// resolution or feed yields infinity or NaN rather than 0.
				try
				{
					// Both derived values scale by encoder resolution over position resolution, so
					// a resolution of 4096 against 1024 gives a ratio of 4.
					var enc2PosRatio = encRes / posRes;
					if (useMetricUnit)
					{
						var posSpeedUnit = GetItem<string>("VIRT.Config.Unit.Speed").Value;
						var posLenUnit = GetItem<string>("VIRT.Config.Unit.Position").Value;
						var speedFactor = Units.GetScalingFactorToMMS(posSpeedUnit);
						var posLenFactor = Units.GetScalingFactorToMM(posLenUnit);
						var unitRatio = speedFactor / posLenFactor;
						var unitRevLen = unitRatio * 60;
						// For the metric mechanism the speed unit is first converted to
						// millimetres per second and length units per revolution, then multiplied
						// by 60 to get revolutions per minute; for example a factor ratio of 1, a
						// maximum speed of 100, a ratio of 4 and a feed of 10 give 60 * 100 * 4 /
						// 10 = 2400.
						motorSpeed = unitRevLen * maxSpeed * enc2PosRatio / pos;
					}
					else
					{
						var rotSpeedUnit = GetItem<string>("VIRT.Config.Unit.Speed").Value;
						var unitRatio = Units.GetScalingFactorToRPM(rotSpeedUnit);
						motorSpeed = unitRatio * maxSpeed * enc2PosRatio;
					}
				}
				catch
				{
				}

				Value = motorSpeed;
			}

			public override bool CanEdit
			{
				get { return false; }
				set { }
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "VIRT.MCAxis.RequiredNoOfMotorRevolutions".
		/// </summary>
		protected sealed class DataItemVIRT_MCAxis_RequiredNoOfMotorRevolutions : JetDoubleDataItem
		{
			/// <inheritdoc />
			public DataItemVIRT_MCAxis_RequiredNoOfMotorRevolutions(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <inheritdoc />
			protected override void UpdateState()
			{
				var mechanism = GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
				// This value depends on the travel range item, so the travel range must already
				// reflect current position limits for the result to be current.
				var travelRange = GetItem<double>("VIRT.MCAxis.TravelRange").Value;
				var encRes = GetItem<double>("MC013003").Value;
				var posRes = GetItem<double>("MC013004").Value;
				var pos = GetItem<double>("MC013002").Value;

				var useMetricUnit = mechanism == 1;

				var revs = 0.0;
				// Any exception from the unit lookup leaves the revolution count at 0.
				try
				{
					var enc2PosRatio = encRes / posRes;
					revs = travelRange * enc2PosRatio;

					if (useMetricUnit)
					{
						// A feed of zero or below gives 0 revolutions instead of dividing by it; a
						// zero position resolution is not guarded and yields infinity or NaN.
						revs = pos > 0 ? revs / pos : 0;
					}
					else
					{
						var posLenUnit = GetItem<string>("VIRT.Config.Unit.Position").Value;
						// For non-metric mechanisms the travel range is converted to revolutions
						// through the position unit factor instead of dividing by the feed.
						var posLenFactor = Units.GetScalingFactorToRev(posLenUnit);
						revs *= posLenFactor;
					}
				}
				catch
				{
				}

				Value = revs;
			}

			public override bool CanEdit
			{
				get { return false; }
				set { }
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "VIRT.MCShadowAxis.DataSource".
		/// </summary>
		protected class DataItemVIRT_MCShadowAxis_DataSource : JetDataItem<string>
		{
			/// <inheritdoc />
			public DataItemVIRT_MCShadowAxis_DataSource(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			internal void SetMotionControlContext(IMotionControlContext mcContext)
			{
				_mcContext = mcContext;
			}

			/// <inheritdoc />
			protected override bool IsConnectable
			{
				get { return true; }
			}

			/// <inheritdoc />
			protected override void UpdateState()
			{
				var value = string.Empty;

				// While disconnected the value is an empty string.
				if (IsConnected)
				{
					var dataSourceItem = GetItem<int>("MC010004");
					var objNo = dataSourceItem.Value;

					// Without a motion control context no axis is found and the numeric fallback
					// is shown.
					var axis = _mcContext?.Axes.FirstOrDefault(ax => ax.ObjectNumber == objNo);

					// With timing drum support on, object number 0 is shown as the timing drum
					// even when an axis with that number exists.
					if (SpecialOptions.Motion.TimingDrumSupported && objNo == 0)
					{
						value = "Timing Drum";
					}
					else
					{
						// An unknown object number is shown by its number so the field never stays
						// blank while connected.
						value = axis == null ? string.Format("Axis ID={0}", objNo) : axis.Name;
					}
				}

				Value = value;
			}

			IMotionControlContext _mcContext;
		}

		/// <summary>
		/// Provides common functions related to speed data items.
		/// </summary>
		protected abstract class SpeedDataItem : JetDoubleDataItem
		{
			/// <summary>
			/// The ID of the data item holding the maximum axis speed.
			/// </summary>
			protected const string AXIS_MAX_SPEED = "MC013007";

			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The setup context.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			protected SpeedDataItem(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
			{
				// The limits depend on the unit, so they are recomputed whenever the unit property
				// changes.
				PropertyChanged += OnPropertyChanged;
				UpdateState();
			}

			private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				if (Equals(e.PropertyName, "Unit"))
				{
					UpdateState();
				}
			}

			/// <inheritdoc />
			protected override void UpdateState()
			{
				var unit = Unit;

				// A missing unit is treated like the placeholder "?", which logs a warning and
				// leaves only a lower bound of 0.
				if (string.IsNullOrEmpty(unit))
				{
					unit = "?";
				}

				switch (unit)
				{
					case "?":
						Trace.TraceWarning("Unexpected unit '{0}' for data item '{1}')", Unit, ItemInfo.ID);
						MinValue = 0;
						MaxValue = double.MaxValue;
						return;

					// Percent values are limited to 0.01 through 100 and default to 100,
					// independent of the axis maximum.
					case "%":
						MinValue = 0.01;
						MaxValue = 100;
						DefaultValue = 100;
						return;
				}

				var valInfo = Context.GetValueInfo(ItemInfo);
				MinValue = string.IsNullOrEmpty(valInfo.MinValue) ? 0 : NumberUtilities.ParseDouble(valInfo.MinValue);
				// When no default is configured the default falls back to 100, and when no minimum
				// is configured the minimum is 0.
				DefaultValue = string.IsNullOrEmpty(valInfo.DefaultValue) ? 100 : NumberUtilities.ParseDouble(valInfo.DefaultValue);

				var maxItem = GetItem<double>(AXIS_MAX_SPEED);
				// The upper limit follows the axis maximum speed item, so changing that maximum
				// changes the allowed range here.
				MaxValue = maxItem.Value;
			}
		}

		/// <summary>
		/// Provides common functions related to acceleration data items.
		/// </summary>
		protected abstract class AccelerationDataItem : JetDoubleDataItem
		{
			/// <summary>
			/// The ID of the data item holding the maximum axis acceleration.
			/// </summary>
			protected const string AXIS_MAX_ACCELERATION = "MC013008";

			/// <summary>
			/// Creates a new instance.
			/// </summary>
			/// <param name="itemMgr">The setup context.</param>
			/// <param name="dataItemInfo">The data item info.</param>
			protected AccelerationDataItem(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
			{
				PropertyChanged += OnPropertyChanged;
				UpdateState();
			}

			private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				if (Equals(e.PropertyName, "Unit"))
				{
					UpdateState();
				}
			}

			/// <inheritdoc />
			protected override void UpdateState()
			{
				var unit = Unit;

				if (string.IsNullOrEmpty(unit))
				{
					unit = "?";
				}

				switch (unit)
				{
					case "?":
						Trace.TraceWarning("Unexpected unit '{0}' for data item '{1}')", Unit, ItemInfo.ID);
						MinValue = 0;
						MaxValue = double.MaxValue;
						return;

					case "%":
						MinValue = 0.01;
						MaxValue = 100;
						DefaultValue = 100;
						return;

					// Millisecond values only lift the upper limit; minimum and default stay as
					// they were.
					case "ms":
						MaxValue = double.MaxValue;
						return;
				}

				var valInfo = Context.GetValueInfo(ItemInfo);
				MinValue = string.IsNullOrEmpty(valInfo.MinValue) ? 0 : NumberUtilities.ParseDouble(valInfo.MinValue);
				DefaultValue = string.IsNullOrEmpty(valInfo.DefaultValue) ? 100 : NumberUtilities.ParseDouble(valInfo.DefaultValue);

				var maxItem = GetItem<double>(AXIS_MAX_ACCELERATION);
				// The upper limit follows the axis maximum acceleration item.
				MaxValue = maxItem.Value;
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC010502".
		/// </summary>
		protected sealed class DataItemMC010502 : JetDoubleDataItem
		{
			/// <inheritdoc />
			public DataItemMC010502(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <inheritdoc />
			protected override void UpdateState()
			{
				var posMaxItem = GetItem<double>("MC013005");
				var posMinItem = GetItem<double>("MC013006");

				// The allowed range is bound to the axis position limits.
				MaxValue = posMaxItem.Value;
				MinValue = posMinItem.Value;
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC010503".
		/// </summary>
		protected sealed class DataItemMC010503 : SpeedDataItem
		{
			/// <inheritdoc />
			public DataItemMC010503(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC010504".
		/// </summary>
		protected sealed class DataItemMC010504 : AccelerationDataItem
		{
			/// <inheritdoc />
			public DataItemMC010504(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC010505".
		/// </summary>
		protected sealed class DataItemMC010505 : AccelerationDataItem
		{
			/// <inheritdoc />
			public DataItemMC010505(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC011001".
		/// </summary>
		protected sealed class DataItemMC011001 : SpeedDataItem
		{
			/// <inheritdoc />
			public DataItemMC011001(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC011101".
		/// </summary>
		protected sealed class DataItemMC011101 : AccelerationDataItem
		{
			/// <inheritdoc />
			public DataItemMC011101(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC011201".
		/// </summary>
		protected sealed class DataItemMC011201 : AccelerationDataItem
		{
			/// <inheritdoc />
			public DataItemMC011201(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC013002".
		/// </summary>
		protected sealed class DataItemMC013002 : JetDoubleDataItem
		{
			/// <inheritdoc />
			public DataItemMC013002(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <inheritdoc />
			protected override void UpdateState()
			{
				var mechanismItem = GetItem<int>("VIRT.Config.Axis.Mechanism");
				// Only mechanism value 1 makes this item available; the setter is ignored so
				// availability cannot be overridden from outside.
				var defaultAvailability = (mechanismItem.Value == 1);
				base.IsAvailable = defaultAvailability;
			}

			/// <inheritdoc/>
			public override bool IsAvailable
			{
				get { return base.IsAvailable; }
				set { }
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC019217".
		/// </summary>
		protected sealed class DataItemMC019217 : JetIntDataItem
		{
			/// <inheritdoc />
			public DataItemMC019217(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
				// Availability depends on the item's own value, so it is reevaluated on every
				// value change; a value of 0 or below hides it.
				ValueChanged += (sender, args) => UpdateState();
				UpdateState();
			}

			/// <inheritdoc />
			protected override void UpdateState()
			{
				base.IsAvailable = Value > 0;
			}

			/// <inheritdoc/>
			public override bool IsAvailable
			{
				get { return base.IsAvailable; }
				set { }
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC019225".
		/// </summary>
		protected sealed class DataItemMC019225 : JetDoubleDataItem
		{
			/// <inheritdoc />
			public DataItemMC019225(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}

		/// <summary>
		/// Provides access to the data item with symbolic ID "MC019226".
		/// </summary>
		protected sealed class DataItemMC019226 : JetDoubleDataItem
		{
			/// <inheritdoc />
			public DataItemMC019226(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) :
				base(itemMgr, dataItemInfo)
			{
			}
		}
	}
}
