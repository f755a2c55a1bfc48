/*
 * Supplies setup data for JM2xx drive axes: the list of data item infos, whether each item is
 * supported and writable, its unit and the remote accessors that read or write it. Items are
 * created through CreateJetDataItem in a fixed order: an item the config model already holds is
 * reused, then a nested DataItem class is looked up by the item ID, and only then is the base
 * factory used. Each nested class recomputes its value, limits, options, availability or
 * editability in UpdateState from other items fetched with GetItem. The OEM version item is
 * refreshed on every connection-state change. Callers configure the model with both controller
 * connections through the three-argument Configure.
 */
#region Using

using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using static Solnolia.Motion.Setup.Model.DataItems.JetDataItemManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using DI = Solnolia.Motion.Data.JM2xxRegisterInfo.DataItemId;

#endregion

namespace Solnolia.Motion.Setup.Model
{
	public class JM2xxSetupDataModel : SetupDataModelBase
	{
		#region Fields

		/// <summary>
		/// IDs that become writable whatever JM2xxRegisterInfo.IsEditable says, but only while the
		/// axis type is an external JX2 axis; OverrideEditingRules tests membership with Contains.
		/// </summary>
		private static readonly string[] ItemsOverrideEditingRules =
		{
			DI.DR177, DI.DR577, DI.DR540_5
		};

		/// <summary>
		/// Created once in the constructor and kept as the concrete type so that UpdateOemVersion
		/// can push version, required version, availability and controller type into it through
		/// Set.
		/// </summary>
		private readonly DataItemVIRT_Drive_OEMVersion    _oemVersion;
		/// <summary>
		/// Assigned only by the three-argument Configure. While it is null, or is the same
		/// connection as Jet32Connection, GetAccessors adds no GNN accessor on the main controller.
		/// </summary>
		private          IJet32Connection _mainControllerConnection;

		#endregion

		#region Constructors

		/// <summary>
		/// Builds the OEM version item up front and hooks it to connection changes. Until the first
		/// ConnectionStateChanged event the item keeps its constructor state: empty value and not
		/// available.
		/// </summary>
		public JM2xxSetupDataModel(AxisConfigDataModel configDataModel)
			: base(configDataModel)
		{
			// Goes through the CreateJetDataItem override below, so an instance already held by
			// the config model is shared; the cast expects whichever source wins to yield a
			// DataItemVIRT_Drive_OEMVersion.
			_oemVersion = (DataItemVIRT_Drive_OEMVersion) CreateJetDataItem(DI.VIRT_Drive_OEMVersion);

			// Each connection-state change re-reads the OEM version from the controller, so the
			// item follows connects and disconnects without any other trigger.
			ConnectionStateChanged += UpdateOemVersion;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The cast expects ConfigModel to be the AxisConfigDataModel passed to the constructor;
		/// drive type, OS version, operating state and axis type are all read through it.
		/// </summary>
		private AxisConfigDataModel AxisConfigModel => (AxisConfigDataModel) ConfigModel;

		#endregion

		#region Methods

		/// <summary>
		/// Stores the main controller connection before the base Configure runs, so it is already
		/// set for any GetAccessors call made during or after that call.
		/// </summary>
		public void Configure(IJet32Connection mainControllerConnection, IJet32Connection deviceControllerConnection,
							  IJetModule module)
		{
			_mainControllerConnection = mainControllerConnection;
			Configure(deviceControllerConnection, module);
		}

		/// <summary>
		/// A simulation axis always gets online passed as false, so its values come from the
		/// offline side even while a connection exists; other axes keep the caller's flag.
		/// </summary>
		internal override T GetValue<T>(IJetDataItemInfo parameter, bool online)
		{
			var isSimulationAxis = (JetModule as IAxis).IsSimulationAxis();
			return base.GetValue<T>(parameter, online && !isSimulationAxis);
		}

		/// <summary>
		/// Gathers everything the OEM item shows. For a non-Ethernet axis, or when JetModule is not
		/// an IAxis, the installed version and controller type are null and availability is false,
		/// while the required version still falls back to 1.0.0.0.
		/// </summary>
		private void UpdateOemVersion(object src, EventArgs e)
		{
			var axis           = JetModule as IAxis;
			var isEthernetAxis = axis != null && axis.IsEthernetAxis;

			var hasVersion = isEthernetAxis ? GetOemVersion(Jet32Connection) : null;

			var reqOemVersion = GetRequiredOemVersion(axis);

			// The controller info lets GetNameLabel swap the "(OEM)" part of the item name for the
			// display name of the connected controller type.
			var oemType = isEthernetAxis ? Jet32Connection.ConnectionParameter.ControllerInfo : null;

			_oemVersion.Set(oemType, hasVersion, reqOemVersion, isEthernetAxis);
		}

		/// <summary>
		/// Reads the OEM version as one int that packs a byte per version component, major in the
		/// top byte. Returns null when not connected or when a read outside the inner try throws.
		/// </summary>
		private static Version GetOemVersion(IJet32Connection jet32)
		{
			Version version = null;

			try
			{
				if (jet32.ConnectionState == JetConnectionState.Connected)
				{
					var oemVersion = 0;

					switch (jet32.ConnectionParameter.ControllerType)
					{
						case ControllerType.JC3:
							// A missing register throws here; the exception is swallowed and the
							// zero value sends the code to the legacy registers.
							try
							{
								// try to read oem version
								oemVersion = jet32.Register.ReadValue<int>(10169);
							}
							catch (Exception)
							{
							} // OEM version register does not exist

							if (oemVersion == 0) // if reading of oem version fails read from legacy registers
							{
								var packageVer = jet32.Register.ReadValue<int>(10160);
								var majorVer   = packageVer / 100;
								var minorVer   = packageVer % 100;
								var patchVer   = jet32.Register.ReadValue<int>(10161);

								oemVersion = majorVer << 24 | minorVer << 16 | patchVer;
							}

							break;

						case ControllerType.JCE_10000:
						case ControllerType.JCG_10000:
							// These controller types read one packed register and have no legacy
							// fallback; a zero read stays 0.0.0.0.
							oemVersion = jet32.Register.ReadValue<int>(200169);
							break;
					}

					version = new Version((oemVersion >> 24) & 0xFF, (oemVersion >> 16) & 0xFF, (oemVersion >> 8) & 0xFF,
										  oemVersion & 0xFF);
				}
			}
			catch (Exception)
			{
			}

			return version;
		}

		/// <summary>
		/// Minimum OEM version that IsValidValue of the OEM item compares against and that appears
		/// in its TargetInfo. Null axis, non-Ethernet axis, unlisted controller types and any
		/// exception all leave 1.0.0.0.
		/// </summary>
		private static Version GetRequiredOemVersion(IAxis axis)
		{
			var reqVersion = new Version(1, 0, 0, 0);

			try
			{
				if (axis != null && axis.IsEthernetAxis)
				{
					switch (axis.EthernetType)
					{
						case ControllerType.JC3:
							// For JC3 the threshold depends on whether the axis info reports IsMC.
							reqVersion = axis.Info.IsMC ? new Version(2, 7, 0, 37) : new Version(2, 6, 0, 72);
							break;

						case ControllerType.JCE_10000:
						case ControllerType.JCG_10000:
							reqVersion = new Version(1, 0, 0, 0);
							break;
					}
				}
			}
			catch (Exception)
			{
			}

			return reqVersion;
		}

		#endregion

		#region Methods: ISetupModel Members

		/// <summary>
		/// JM2xx-specific infos come first, then the base ones. ToList makes a new list, so
		/// AddRange does not modify JM2xxRegisterInfo.Items; duplicate IDs are not removed.
		/// </summary>
		public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
		{
			var infos = JM2xxRegisterInfo.Items.ToList();
			infos.AddRange(base.GetDataItemInfos());
			return infos;
		}

		/// <summary>
		/// Support is decided from the configured drive type and configured OS version only, not
		/// from what a connected drive reports.
		/// </summary>
		public override bool IsSupported(IJetDataItemInfo itemInfo)
		{
			return JM2xxRegisterInfo.IsAvailable(itemInfo.ID, AxisConfigModel.DriveType,
												 AxisConfigModel.ConfiguredOSVersion);
		}

		/// <summary>
		/// The override check runs first, so for the listed IDs on an external JX2 axis the
		/// connection and operating state are not consulted.
		/// </summary>
		public override bool IsWriteable(IJetDataItemInfo itemInfo)
		{
			return OverrideEditingRules(itemInfo) ||
				   JM2xxRegisterInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
		}

		private bool OverrideEditingRules(IJetDataItemInfo itemInfo)
		{
			return IsExternalAxis() && ItemsOverrideEditingRules.Contains(itemInfo.ID);
		}

		/// <summary>
		/// Returns false when there is no config model or no axis type, so a partly configured axis
		/// never takes the override path.
		/// </summary>
		private bool IsExternalAxis()
		{
			var result = false;

			if (AxisConfigModel != null)
			{
				var axisType = AxisConfigModel.AxisType;
				result = axisType != null && axisType.IsExternalAxisJX2;
			}

			return result;
		}

		/// <summary>
		/// Units are resolved from the module and item info together, so the same ID can carry
		/// different units on different modules.
		/// </summary>
		public override string GetUnit(IJetDataItemInfo itemInfo)
		{
			return Units.GetUnit(JetModule, itemInfo);
		}

		/// <summary>
		/// Collects accessors in a fixed order: the device register accessor, or a dummy for the
		/// two semi-virtual current items; then a GNN register on the main controller; then an STX
		/// accessor. The list is empty when none apply. uint.MaxValue from the register lookups
		/// means the item has no register.
		/// </summary>
		public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
		{
			var remoteAccessors = new List<IJet32RemoteAccess>();

			// Without a connection parameter or an IAxis module no register, dummy or GNN accessor
			// is built, but the STX step after this block still runs.
			var controllerType = ConnectionParameter == null ? null : ConnectionParameter.ControllerInfo;
			var axis           = JetModule as IAxis;

			if (controllerType != null && axis != null)
			{
				var registerNo = JM2xxRegisterInfo.GetRegisterNo(controllerType, axis, itemInfo);

				if (registerNo != uint.MaxValue)
				{
					var info           = new ParameterInfo(itemInfo);
					// Uses the device-side connection; the second argument is true only for axes
					// that are not Ethernet axes.
					var remoteAccessor = new Jet32RemoteAccessRegister(Jet32Connection, !axis.IsEthernetAxis, registerNo, info, true);
					remoteAccessors.Add(remoteAccessor);
				}
				else if (itemInfo.ID.Equals(DI.VIRT_Drive_NominalCurrent) ||
						 itemInfo.ID.Equals(DI.VIRT_Drive_OverloadFactor))
				{
					// Nominal current and overload factor get a dummy accessor sourced from this
					// model when the drive has no register number for them.
					var accessor = new Jet32RemoteAccessDummy<double>(this, itemInfo);
					remoteAccessors.Add(accessor);
				}

				// Add remote accessor for MM Axis in MC registers
				if (_mainControllerConnection != null                     &&
					!Equals(_mainControllerConnection, Jet32Connection) &&
					axis.IsEthernetAxis)
				{
					// The module slot is fixed at 0 when looking up the GNN register number on the
					// main controller.
					var jetModuleNo = 0; // Slot of Module is 0

					// Looked up with the main controller's controller info, not the device's,
					// since the register lives on the main controller.
					var registerNo2 =
						JM2xxRegisterInfo.GetRegisterNoGNN(_mainControllerConnection.ConnectionParameter.ControllerInfo,
														   jetModuleNo, itemInfo);

					if (registerNo2 != uint.MaxValue)
					{
						var info = new ParameterInfo(itemInfo);

						var remoteAccessor = new Jet32RemoteAccessRegisterGnn(_mainControllerConnection, registerNo2,
																			  info);
						remoteAccessors.Add(remoteAccessor);
					}
				}
			}

			// On MC axes these three status bits are requested from STX under the ID with an "MC_"
			// prefix; every other ID, and every non-MC axis, uses the item info itself. A null STX
			// accessor is not added.
			var multiAxRegs = new[] { DI.DR100_BIT_11, DI.DR100_BIT_19, DI.DR100_BIT_20 };

			if (axis != null && axis.Info.IsMC && multiAxRegs.Contains(itemInfo.ID))
			{
				var remoteAccessor = CreateStxAccessor("MC_" + itemInfo.ID);

				if (remoteAccessor != null)
				{
					remoteAccessors.Add(remoteAccessor);
				}
			}
			else
			{
				var remoteAccessor = CreateStxAccessor(itemInfo);

				if (remoteAccessor != null)
				{
					remoteAccessors.Add(remoteAccessor);
				}
			}

			return remoteAccessors;
		}

		/// <summary>
		/// Reusing an item the config model already holds makes both models share one instance, so
		/// a value changed in one is seen by the other.
		/// </summary>
		protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
		{
			if (ConfigModel.Exists(itemInfo.ID))
			{
				return (JetDataItemBase)ConfigModel.GetItem(itemInfo.ID);
			}

			JetDataItemBase item;
			var             type = FindType(itemInfo.ID);

			if (type != null)
			{
				// Activator picks the public constructor matching (SetupContext, itemInfo). The
				// bit item classes take IJetBitItemInfo, so for them itemInfo must implement that
				// interface or no constructor matches and the call throws.
				item = (JetDataItemBase) Activator.CreateInstance(type, SetupContext, itemInfo);
			}
			else
			{
				item = base.CreateJetDataItem(itemInfo);
			}


			return item;
		}

		/// <summary>
		/// Builds the nested-type name from the runtime type. Example: ID "DR540.3" becomes
		/// "...JM2xxSetupDataModel+DataItemDR540_3". Only nested classes of the runtime type itself
		/// are found, and a null result sends CreateJetDataItem to the base factory.
		/// </summary>
		private Type FindType(string id)
		{
			var name = $"{GetType().FullName}+DataItem{id.Replace('.', '_')}";
			return Assembly.GetExecutingAssembly().GetType(name);
		}

		#endregion

		#region Classes

		#region Retrieve data from motor settings

		/// <summary>
		/// Base for items whose value is fixed by the motor selected in DR610: for a catalog motor,
		/// min, max and recommended value all equal the motor's setting and the item cannot be
		/// edited; for an external motor the limits are reset and editing follows the base rules.
		/// </summary>
		protected abstract class MotorSettingBase<T> : JetNumericDataItem<T> where T : IComparable<T>
		{
			#region Constants

			/// <summary>
			/// Placeholders: {0} motor ID, {1} recommended value, {2} unit.
			/// </summary>
			protected const string VALUEDETAILS_TMPL =
				"Default value for {0}: {1} {2}";

			/// <summary>
			/// Same as above plus {3}, the DC-link voltage that the value applies to.
			/// </summary>
			protected const string VALUEDETAILS_TMPL_ALT =
				"Default value for {0}: {1} {2} ({3}V)";

			#endregion

			#region Fields

			/// <summary>
			/// Picks the motor property for this item; the bool says whether the motor's
			/// alternative settings apply.
			/// </summary>
			private readonly Func<Motor, bool, T> _setting;
			private          bool                 _isExternal;

			#endregion

			#region Constructors

			/// <summary>
			/// UpdateState returns early while _setting is still null, which covers any call made
			/// before this constructor body assigns it; the explicit UpdateState call afterwards
			/// does the real first pass.
			/// </summary>
			protected MotorSettingBase(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo,
									   Func<Motor, bool, T> setting) :
				base(itemMgr, dataItemInfo)
			{
				_setting = setting;
				UpdateMinMax();
				UpdateState();
			}

			#endregion

			#region Properties

			protected T RecommendedValue { get; private set; }

			protected int MotorID { get; private set; }

			/// <summary>
			/// Looked up from MotorID on every access, so it follows DR610 after each UpdateState;
			/// it may be null for IDs the catalog does not know.
			/// </summary>
			protected Motor Motor => Motor.Get(MotorID);

			#endregion

			#region Methods: JetDataItemBase Members

			/// <summary>
			/// Re-reads DR610, then either frees the limits for an external motor or pins them to
			/// the catalog value, and always ends by refreshing ValueDetails.
			/// </summary>
			protected override void UpdateState()
			{
				Func<Motor, bool, T> setting = _setting;

				if (setting == null)
				{
					return;
				}

				var driveType = DriveType.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value);

				var motor = GetItem<int>(DI.DR610);

				MotorID = motor.Value;

				// External motor: limits go back to the base range, the recommended value is
				// cleared and IsExternalMotor turns editing on.
				if (MotorID == Motor.ID_EXTERNAL_MOTOR)
				{
					IsExternalMotor       = true;
					UpdateMinMax();
					RecommendedValue = default;
				}
				else
				{
					var deviceIs400V = MotionUtilities.Is400VDevice(driveType);
					var currentMotor = Motor;

					// A motor ID with no catalog entry pins min and max to the current value, so
					// that value stays the only valid one.
					if (currentMotor == null)
					{
						MinValue = Value;
						MaxValue = Value;

						RecommendedValue = Value;
					}
					else
					{
						// Alternative settings apply when the motor's rated DC-link voltage does
						// not match the device class. Example: a 400 V device with a motor rated
						// for 320 V uses them; a non-400 V device with a motor rated for 560 V
						// does too; a 400 V device with a 560 V motor does not.
						var useAltSettings = currentMotor.HasAlternativeSettings &&
											(deviceIs400V && currentMotor.DCLinkVoltage == 320 ||
											!deviceIs400V && currentMotor.DCLinkVoltage == 560);

						// Min, max and recommended value get the same number, so only the catalog
						// value passes validation.
						var setVal = setting(currentMotor, useAltSettings);
						MinValue         = setVal;
						MaxValue         = setVal;
						RecommendedValue = setVal;
					}

					// Catalog and unknown motors both leave the item read-only through CanEdit.
					IsExternalMotor = false;
				}

				UpdateValueDetails();
			}

			/// <summary>
			/// Shows the catalog default only for a known catalog motor; external, unknown or
			/// missing motors fall back to the generic min/max/default text.
			/// </summary>
			protected override void UpdateValueDetails()
			{
				var motor = Motor;

				if (motor != null && MotorID != Motor.ID_EXTERNAL_MOTOR && MotorID != Motor.ID_UNKNOWN_MOTOR)
				{
					ValueDetails = string.Format(VALUEDETAILS_TMPL, motor.ID, RecommendedValue, Unit);
				}
				else
				{
					ValueDetails = GetMinMaxDefaultInfo();
				}
			}

			/// <summary>
			/// Raises a CanEdit change only when the flag actually flips, so repeated UpdateState
			/// calls cause no extra notifications.
			/// </summary>
			private bool IsExternalMotor
			{
				get => _isExternal;
				set
				{
					if (_isExternal != value)
					{
						_isExternal = value;
						NotifyPropertyChanged(PropertyCanEdit);
					}
				}
			}

			/// <summary>
			/// The setter still stores into the base, but the getter also needs an external motor,
			/// so a stored true stays hidden for catalog motors.
			/// </summary>
			public override bool CanEdit
			{
				get => IsExternalMotor && base.CanEdit;
				set => base.CanEdit = value;
			}

			#endregion
		}

		#endregion

		#region VIRT Items

		#region Class: DataItemVIRT_Drive_OSVersionInstalled

		/// <summary>
		/// Shows the OS version installed on the connected drive and treats it as valid when its
		/// major.minor matches the configured OS version; while disconnected it shows an empty
		/// string.
		/// </summary>
		protected sealed class DataItemVIRT_Drive_OSVersionInstalled : JetDataItem<string>
		{
			#region Constructors

			public
				DataItemVIRT_Drive_OSVersionInstalled(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(
					itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Properties

			internal protected override bool IsConnectable => true;

			#endregion

			#region Methods

			/// <summary>
			/// Value depends on IsConnected, so observers are told to re-read it after the base has
			/// handled the new connection state.
			/// </summary>
			protected override void OnConnectionStateChanged(object sender, EventArgs args)
			{
				base.OnConnectionStateChanged(sender, args);

				NotifyValueChanged();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			/// <summary>
			/// Version.TryParse sets this to null when the configured string does not parse, which
			/// IsValidValue checks for.
			/// </summary>
			private Version _configuredVersion = new Version();

			protected override void UpdateState()
			{
				Version.TryParse(GetItem<string>(DI.VIRT_Config_Axis_OSVersion).Value, out _configuredVersion);

				// The installed version is only read while connected; when disconnected the cached
				// string is kept but Value hides it.
				if (ConnectionState == JetConnectionState.Connected)
				{
					var oldValue = _osVersion;

					Version osVersion = null;

					try
					{
						// DR997 packs one byte per component, e.g. 0x02070025 gives 2.7.0.37. Only
						// positive values are used; zero or a value with the top bit set goes to
						// the older register pair.
						var drOsVersion = GetItem<int>(DI.DR997);

						if (drOsVersion.Value > 0)
						{
							var majorVer = (drOsVersion.Value >> 24) & 0xFF;
							var minorVer = (drOsVersion.Value >> 16) & 0xFF;
							var patchVer = (drOsVersion.Value >> 8) & 0xFF;
							var buildVer = drOsVersion.Value & 0xFF;

							osVersion = new Version(majorVer, minorVer, patchVer, buildVer);
						}
						else
						{
							var drVer1 = GetItem<int>(DI.DR199);
							var drVer2 = GetItem<int>(DI.DR999);

							var packageVer = drVer1.Value / 100;
							var patchVer   = drVer1.Value % 100;

							var majorVer = drVer2.Value / 1000;
							var minorVer = drVer2.Value % 1000;

							osVersion = new Version(packageVer, patchVer, majorVer, minorVer);
						}
					}
					catch (Exception ex)
					{
						// Any read failure is traced and leaves osVersion null, which stores an
						// empty string.
						System.Diagnostics.Trace.TraceError("Failed to get installed drive OS version. {0}",
															ex.StackTrace);
					}

					_osVersion = osVersion == null ? string.Empty : osVersion.ToString(4);

					// String comparison prevents a change notification when the same version is
					// read again.
					if (!Equals(oldValue, _osVersion))
					{
						NotifyValueChanged();
					}
				}
			}

			private string _osVersion = string.Empty;

			/// <summary>
			/// The setter stores nothing, so the value can only come from UpdateState.
			/// </summary>
			public override string Value
			{
				get => IsConnected ? _osVersion : string.Empty;
				set => Equals(Value, value);
			}

			public override bool IsValidValue(string s)
			{
				var isValid = true;

				if (Version.TryParse(Value, out var osVersion))
				{
					isValid = _configuredVersion != null && _configuredVersion.ToString(2).Equals(osVersion.ToString(2));
				}

				return isValid;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_Drive_OEMVersion

		/// <summary>
		/// Holds the controller OEM version, the required minimum, availability and an adjusted
		/// name, all pushed in by the model's UpdateOemVersion through Set; the property setters
		/// ignore writes.
		/// </summary>
		protected sealed class DataItemVIRT_Drive_OEMVersion : JetDataItem<string>
		{
			#region Constructors

			public DataItemVIRT_Drive_OEMVersion(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				// Starts with the plain info name, no version and not available until the first
				// Set call.
				_name = ItemInfo.Name;
				_oemVersion = null;
				_isAvailable = false;
			}

			#endregion

			#region Properties

			#region ISetupItem Members

			public override string Name => _name;

			// Allows to adjust data item name to currently connected motion controller type
			private string GetNameLabel(ControllerType oemType)
			{
				// Always starts from ItemInfo.Name, so switching controller types never stacks
				// replacements; if no OEM controller entry matches, or oemType is null, the name
				// is returned unchanged.
				var nameLabel = ItemInfo.Name;

				if (oemType != null)
				{
					var oemLabel = ControllerType.OemControllers.FirstOrDefault(o => o.ControllerType.Equals(oemType));

					if (oemLabel != null)
					{
						nameLabel = nameLabel.Replace("(OEM)", $"({oemLabel.DisplayName})");
					}
				}

				return nameLabel;
			}

			#endregion

			#endregion

			#region Methods

			#region ISetupItem Members

			/// <summary>
			/// Each of the four parts is compared and notified on its own, so one call can raise
			/// the value change twice when both versions change, and raises nothing when all parts
			/// are unchanged.
			/// </summary>
			internal void Set(ControllerType oemType, Version version, Version requiredVersion, bool isAvailable)
			{
				if (!Equals(_oemVersion, version))
				{
					_oemVersion = version;

					NotifyValueChanged();
				}

				if (!Equals(_reqVersion, requiredVersion))
				{
					_reqVersion = requiredVersion;

					NotifyValueChanged();
					TargetInfo = _reqVersion == null ? null : $"Min. Version: {_reqVersion.ToString(4)}";
				}

				if (_isAvailable != isAvailable)
				{
					_isAvailable = isAvailable;
					NotifyPropertyChanged(PropertyIsAvailable);
				}

				var nameLabel = GetNameLabel(oemType);

				if (!Equals(_name, nameLabel))
				{
					_name = nameLabel;
					NotifyPropertyChanged(PropertyName);
				}
			}

			private string _name;

			private Version _reqVersion;
			private Version _oemVersion;

			private bool _isAvailable;

			/// <summary>
			/// Only Set changes availability; the empty setter keeps other code from overriding it.
			/// </summary>
			public override bool IsAvailable
			{
				get => _isAvailable;
				set { }
			}

			#endregion

			#region Methods: JetDataItemBase Members

			public override string Value
			{
				get => _oemVersion == null ? string.Empty : _oemVersion.ToString(4);
				set { }
			}

			public override bool IsValidValue(string s)
			{
				var isValid = true;

				if (_reqVersion != null && Version.TryParse(Value, out var osVersion))
				{
					isValid = osVersion.CompareTo(_reqVersion) >= 0;
				}

				return isValid;
			}

			#endregion

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_Axis_OperatingState

		protected sealed class DataItemVIRT_Axis_OperatingState : JetIntEnumDataItem
		{
			#region Constants

			/// <summary>
			/// Enum values written to Value; they must match the options of this item's enum.
			/// </summary>
			private const int STATE_CONTROL_ON     = 2;
			private const int STATE_SIMULATION_OFF = 4;
			private const int STATE_SIMULATION_ON  = 8;

			#endregion

			#region Constructors

			public DataItemVIRT_Axis_OperatingState(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				// Reads two bits of DR100: mask 0x0800 (bit 11) and mask 0x2 (bit 1). Examples:
				// 0x0800 gives 8, 0x0802 gives 4, and any value without bit 11 gives 2.
				var value      = GetItem<int>(DI.DR100).Value;
				var isSimAxis  = (value & 0x0800) > 0;
				var quickStopIsTrue = (value & 0x2) == 0;

				if (isSimAxis)
				{
					if (quickStopIsTrue)
					{
						Value = STATE_SIMULATION_ON;
					}
					else
					{
						Value = STATE_SIMULATION_OFF;
					}
				}
				else
				{
					Value = STATE_CONTROL_ON;
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_Drive_NominalCurrent

		/// <summary>
		/// Semi-virtual nominal current: offline it shows the drive type's device nominal current,
		/// and it is backed by DR618 only when that register exists for the configured drive type
		/// and OS version. Limits are copied from DR618 once, in the constructor.
		/// </summary>
		protected sealed class DataItemVIRT_Drive_NominalCurrent : SemiVirtualDataItem
		{
			#region Fields

			private readonly JetDoubleDataItem dr618;

			#endregion

			#region Constructors

			public DataItemVIRT_Drive_NominalCurrent(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				var currentValue = DriveTypeX.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value)
											 .DeviceNominalCurrent;
				OfflineValue = currentValue;
				// The cast expects DR618 to be a JetDoubleDataItem. Later changes to DR618's
				// limits are not copied again.
				dr618        = (JetDoubleDataItem) GetItem<double>(DI.DR618);

				MinValue = dr618.MinValue;
				MaxValue = dr618.MaxValue;

				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType       = GetItem<string>(DI.VIRT_Config_Axis_DriveType);
				var osVersionStr    = GetItem<string>(DI.VIRT_Config_Axis_OSVersion).Value;
				var osVersion       = NumberUtilities.ParseVersion(osVersionStr);
				var driveTypeparsed = DriveType.Get(driveType.Value);

				var isAvailable = JM2xxRegisterInfo.IsAvailable(DI.DR618, driveTypeparsed, osVersion);

				// Passes the DR618 item only when JM2xxRegisterInfo reports it available,
				// otherwise null.
				SetItem(isAvailable ? dr618 : null);

				UpdateValueDetails();
			}

			/// <summary>
			/// First line is the generic min/max/default info; a second line with the last
			/// calculated value is added once a motor type has been calculated. Trim drops the
			/// trailing newline of AppendLine. "0.###" prints at most three decimals, e.g. 1.23456
			/// as "1.235".
			/// </summary>
			protected override void UpdateValueDetails()
			{
				var motorInfoLabel = MotionResources.Strings.GetString(Suid.MotorInfo);
				var motorType      = GetItem<string>(DI.VIRT_LastCalc_MotorType).Value;

				var detailsBuilder = new StringBuilder();
				detailsBuilder.AppendLine(GetMinMaxDefaultInfo());

				if (!string.IsNullOrEmpty(motorType))
				{
					var nomCurrent = GetItem<double>(DI.VIRT_LastCalc_NominalCurrent).Value;

					var motorInfo = $"{motorInfoLabel} {nomCurrent:0.###} ({motorType})";
					detailsBuilder.AppendLine(motorInfo);
				}

				ValueDetails = detailsBuilder.ToString().Trim();
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_Drive_OverloadFactor

		/// <summary>
		/// Same scheme as the nominal current item but backed by DR619, with limits copied once
		/// from DR619 and the motor line showing the last calculated overload factor.
		/// </summary>
		protected sealed class DataItemVIRT_Drive_OverloadFactor : SemiVirtualDataItem
		{
			#region Fields

			private readonly JetDoubleDataItem _dr619;

			#endregion

			#region Constructors

			public DataItemVIRT_Drive_OverloadFactor(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				// The cast expects DR619 to be a JetDoubleDataItem.
				_dr619 = (JetDoubleDataItem) GetItem<double>(DI.DR619);

				MinValue = _dr619.MinValue;
				MaxValue = _dr619.MaxValue;

				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType       = GetItem<string>(DI.VIRT_Config_Axis_DriveType);
				var osVersionStr    = GetItem<string>(DI.VIRT_Config_Axis_OSVersion).Value;
				var osVersion       = NumberUtilities.ParseVersion(osVersionStr);
				var driveTypeparsed = DriveType.Get(driveType.Value);

				var isAvailable = JM2xxRegisterInfo.IsAvailable(DI.DR619, driveTypeparsed, osVersion);

				SetItem(isAvailable ? _dr619 : null);

				UpdateValueDetails();
			}

			protected override void UpdateValueDetails()
			{
				var motorInfoLabel = MotionResources.Strings.GetString(Suid.MotorInfo);
				var motorType      = GetItem<string>(DI.VIRT_LastCalc_MotorType).Value;

				var detailsBuilder = new StringBuilder();

				detailsBuilder.AppendLine(GetMinMaxDefaultInfo());

				if (!string.IsNullOrEmpty(motorType))
				{
					var ovlFactor = GetItem<double>(DI.VIRT_LastCalc_OverloadFactor).Value;

					var motorInfo = $"{motorInfoLabel} {ovlFactor:0.###} ({motorType})";
					detailsBuilder.AppendLine(motorInfo);
				}

				ValueDetails = detailsBuilder.ToString().Trim();
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_TravelRange

		/// <summary>
		/// Shows the travel range of a linear axis or the resolution of a rotary axis and renames
		/// itself to match; mechanism values other than 1 and 2 leave value, name and TargetInfo as
		/// they were.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_TravelRange : JetDoubleDataItem
		{
			#region Fields

			string _name;

			#endregion

			#region Constructors

			public DataItemVIRT_JMAxis_TravelRange(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				// Starts from the info name; SetName replaces it once the mechanism is known.
				_name = base.Name;
				UpdateState();
			}

			#endregion

			#region Properties

			#region Methods: ISetupItem Members

			public override string Name => _name;

			private void SetName(string value)
			{
				if (!Equals(_name, value))
				{
					_name = value;
					NotifyPropertyChanged(PropertyName);
				}
			}

			#endregion

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var softwarePosLimit = GetItem<double>(DI.DR182);
				var softwareNegLimit = GetItem<double>(DI.DR183);
				var positionRange    = GetItem<double>(DI.DR193);
				var mechanism        = GetItem<int>(DI.VIRT_Config_Axis_Mechanism);

				if (mechanism.Value == 1) // linear mechanism
				{
					// Example: positive limit 500 and negative limit -20 give 520.
					Value = softwarePosLimit.Value - softwareNegLimit.Value;

					TargetInfo = $"'{softwarePosLimit.Name}' - '{softwareNegLimit.Name}'";

					SetName(MotionResources.Strings.GetString(Suid.TravelRange));
				}

				else if (mechanism.Value == 2) // rotary mechanism
				{
					// Offline there is no live DR193 value, so the limits' difference is used;
					// online the DR193 value is shown.
					if (ConnectionState == JetConnectionState.Disconnected)
					{
						Value = softwarePosLimit.Value - softwareNegLimit.Value;
					}
					else
					{
						Value = positionRange.Value;
					}

					TargetInfo = positionRange.TargetInfo;

					SetName(MotionResources.Strings.GetString(Suid.RotaryResolution));
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_OverloadFactorSpeed

		/// <summary>
		/// Speed overload as a percentage of DR615. Example: DR118 4500 and DR615 3000 give 150. A
		/// DR615 of zero or less yields 0 instead of dividing.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_OverloadFactorSpeed : JetDoubleDataItem
		{
			#region Constructors

			public DataItemVIRT_JMAxis_OverloadFactorSpeed(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var maxMotorSpeed = GetItem<int>(DI.DR118).Value;
				var minMaxMotSpeed = GetItem<double>(DI.DR615).Value;
				var overloadSF = minMaxMotSpeed <= 0 ? 0 : 100.0 * maxMotorSpeed / minMaxMotSpeed;
				Value = overloadSF;
			}

			internal protected override bool IsConnectable => true;

			public override bool CanEdit
			{
				get => false;
				set { }
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_RequiredMotorSpeed

		/// <summary>
		/// Read-only derived speed. Linear example: DR184 100, DR194 3, DR195 1, DR196 10 give
		/// 100*3/10*60 = 1800. Rotary example: DR184 360 and a ratio of 3 give 360*3/6 = 180. With
		/// DR195 or DR196 at 0 the double division yields infinity or NaN.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_RequiredMotorSpeed : JetDoubleDataItem
		{
			#region Constructors

			public DataItemVIRT_JMAxis_RequiredMotorSpeed(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var mechanism         = GetItem<int>(DI.VIRT_Config_Axis_Mechanism).Value;
				var masterVelocity    = GetItem<double>(DI.DR184).Value;
				var motorGear2        = GetItem<double>(DI.DR194).Value;
				var motorGear3        = GetItem<double>(DI.DR195).Value;
				var motorGear4        = GetItem<double>(DI.DR196).Value;

				// Every mechanism value other than 1 takes the rotary formula.
				var isLinear          = mechanism == 1;

				// Gear Ratio: Gear3.Input / Gear3.Output
				var gearRatio         = motorGear2 / motorGear3;

				// Required Motor Speed [Nn_Max] < [USR_Gear3/4*60]   [rpm] Linear Mechanism
				// Required Motor Speed [Nn_Max] < [USR_Gear3/4*360]  [°/s] 
				//                              < [USR_Gear3/4*6]    [rpm] Rotary Mechanism
				var calcValue         = isLinear
											   ? masterVelocity * gearRatio / motorGear4   * 60 // linear (rpm)
											   : masterVelocity * gearRatio            / 6;     // rotary (°/s or rpm)
				Value                 = calcValue;
			}

			internal protected override bool IsConnectable => true;

			public override bool CanEdit
			{
				get => false;
				set { }
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_RequiredMotorTorque

		/// <summary>
		/// Read-only derived torque from maximum acceleration, gear ratio and DR628, scaled by the
		/// unit factors and divided by 10000. Rotary example: factor 1, acceleration 100, ratio 3,
		/// DR628 2 give 600, shown as 0.06.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_RequiredMotorTorque : JetDoubleDataItem
		{
			#region Constructors

			public DataItemVIRT_JMAxis_RequiredMotorTorque(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var mechanism             = GetItem<int>(DI.VIRT_Config_Axis_Mechanism).Value;
				var maxAccUnit            = GetItem<string>(DI.VIRT_Config_Unit_Acceleration).Value;
				var unitPosition          = GetItem<string>(DI.VIRT_Config_Unit_Position).Value;
				var maxAcceleration       = GetItem<double>(DI.DR180).Value;
				var gear4                 = GetItem<double>(DI.DR196).Value;
				var motorGear3            = GetItem<double>(DI.DR195).Value;
				var motorGear2            = GetItem<double>(DI.DR194).Value;
				var maxMotorInertia       = GetItem<double>(DI.DR628).Value;

				var isLinear              = mechanism == 1;

				var requiredMotorTorque   = 0.0;

				// This ratio is DR194/DR195, the same ratio used for the required speed.
				var gearRatio             = motorGear2 / motorGear3;

				if (isLinear) // Linear Mechan.
				{
					// Define the physical units e.g 'rev', 'deg' to calculate with
					var scalingFactMMS2   = Units.GetScalingFactorToMMS2(maxAccUnit);
					// The acceleration factor is divided by the position factor, so both units are
					// brought to millimetres before the gear and 2*pi terms apply.
					var scalingFactMM     = Units.GetScalingFactorToMM(unitPosition);
					requiredMotorTorque   = scalingFactMMS2 / scalingFactMM * (2 * Math.PI * maxAcceleration * gearRatio / gear4) * maxMotorInertia;
				}
				else // Rotary
				{
					requiredMotorTorque   = Units.GetScalingFactorToDegS2(maxAccUnit) * maxAcceleration * gearRatio * maxMotorInertia;
				}

				Value                     = requiredMotorTorque / 10000.0; // [Nm]
			}

			internal protected override bool IsConnectable => true;

			public override bool CanEdit
			{
				get => false;
				set { }
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_MotorMaxTorque

		/// <summary>
		/// Product of the rated torque item and the DR619 factor, e.g. 2.0 and 3 give 6.0; it
		/// changes whenever either input is refreshed through UpdateState.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_MotorMaxTorque : JetDoubleDataItem
		{
			#region Constructors

			public DataItemVIRT_JMAxis_MotorMaxTorque(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var actualRatedTorque     = GetItem<double>(DI.VIRT_JMAxis_MotorRatedTorque).Value;
				var actualMaxTorqueFactor = GetItem<double>(DI.DR619).Value;

				Value = actualRatedTorque * actualMaxTorqueFactor;
			}

			internal protected override bool IsConnectable => true;

			public override bool CanEdit
			{
				get => false;
				set { }
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_MotorRatedTorque

		/// <summary>
		/// Rated torque from the selected catalog motor; the CanEdit override keeps it read-only
		/// even for an external motor, unlike the base rule.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_MotorRatedTorque : MotorSettingBase<double>
		{
			#region Constructors

			public DataItemVIRT_JMAxis_MotorRatedTorque(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.RatedTorque)
			{
			}

			#endregion

			internal protected override bool IsConnectable => true;

			public override bool CanEdit
			{
				get => false;
				set { }
			}
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_AxisError

		/// <summary>
		/// Maps DR100 bit 19 to Red, else bit 18 to Yellow, else NoError; red wins when both are
		/// set. Options are found by the AxisErrorType name, so the enum must contain options with
		/// those names. The constructor does not call UpdateState.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_AxisError : JetIntEnumDataItem
		{
			#region Constructors

			public DataItemVIRT_JMAxis_AxisError(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var isRedErrorActive    = GetItem<bool>(DI.DR100_BIT_19);
				var isYellowWarningActive = GetItem<bool>(DI.DR100_BIT_18);

				var enumItem = ItemInfo.ValueInfo.EnumItem;

				if (isRedErrorActive.Value)
				{
					Value = enumItem.GetOption(AxisErrorType.Red.ToString()).Value;
				}
				else if (isYellowWarningActive.Value)
				{
					Value = enumItem.GetOption(AxisErrorType.Yellow.ToString()).Value;
				}
				else
				{
					Value = enumItem.GetOption(AxisErrorType.NoError.ToString()).Value;
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_IsRunning

		/// <summary>
		/// Computed on every read as the inverse of DR100 bit 1; UpdateState only raises a change
		/// so observers read it again.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_IsRunning : JetDataItem<bool>
		{
			#region Constructors

			public DataItemVIRT_JMAxis_IsRunning(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion

			#region Methods: JetDataItemBase Members

			override protected void UpdateState()
			{
				NotifyValueChanged();
			}

			public override bool Value
			{
				get => !GetItem<bool>(DI.DR100_BIT_1).Value;
				set { }
			}

			internal protected override bool IsConnectable => true;

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_ReferenceRunStarted

		/// <summary>
		/// True only when DR101 holds CMD_START_REFERENCE_RUN and DR100 bits 0 and 1 are both
		/// clear; the value is computed on every read.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_ReferenceRunStarted : JetDataItem<bool>
		{
			private const int CMD_START_REFERENCE_RUN = 9;

			#region Constructors

			public DataItemVIRT_JMAxis_ReferenceRunStarted(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion

			#region Methods: JetDataItemBase Members

			override protected void UpdateState()
			{
				NotifyValueChanged();
			}

			public override bool Value
			{
				get
				{
					var state  = GetItem<bool>(DI.DR100_BIT_0).Value;
					var runStr = GetItem<bool>(DI.DR100_BIT_1).Value;
					var value  = GetItem<int>(DI.DR101).Value;

					var isReferencing = value == CMD_START_REFERENCE_RUN && !state && !runStr;

					return isReferencing;
				}
				set { }
			}

			internal protected override bool IsConnectable => true;

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_JMAxis_RequiredNoOfMotorRevolutions

		/// <summary>
		/// Converts the travel range into motor revolutions through the gear ratio, divided by
		/// DR196 for linear axes or scaled to revolutions for rotary ones. Example: 520, ratio 3,
		/// DR196 10 give 156. If a step throws, the catch keeps whatever calcValue had reached,
		/// e.g. the unscaled product.
		/// </summary>
		protected sealed class DataItemVIRT_JMAxis_RequiredNoOfMotorRevolutions : JetDoubleDataItem
		{
			#region Constructors

			public DataItemVIRT_JMAxis_RequiredNoOfMotorRevolutions(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods

			protected override void UpdateState()
			{
				var mechanism      = GetItem<int>(DI.VIRT_Config_Axis_Mechanism).Value;
				var travelRange    = GetItem<double>(DI.VIRT_JMAxis_TravelRange).Value;
				var gear2          = GetItem<double>(DI.DR194).Value;
				var gear3          = GetItem<double>(DI.DR195).Value;
				var gear4          = GetItem<double>(DI.DR196).Value;

				var isLinear      = mechanism == 1;

				double calcValue = 0;

				try
				{
					// Gear Ratio: Gear3.Input / Gear3.Output 
					var gearRatio     = gear2 / gear3;

					calcValue         = travelRange * gearRatio;

					if (isLinear)
					{
						// A DR196 of zero or less yields 0 rather than dividing.
						calcValue     = gear4 > 0 ? (calcValue / gear4) : 0;
					}
					else
					{
						var unitPosition    = GetItem<string>(DI.VIRT_Config_Unit_Position).Value;

						// Calculate depending on chosen unit
						var scalingFactor = Units.GetScalingFactorToRev(unitPosition);
						calcValue         *= scalingFactor;
					}
				}

				catch { }

				Value = calcValue;
			}

			public override bool CanEdit
			{
				get => false;
				set { }
			}

			#endregion
		}

		#endregion

		#region DRs

		#region Class: DataItemVIRT_Drive_MaxNoOfPresMotorRevs

		/// <summary>
		/// Always reports its DefaultValue and cannot be edited; writes are ignored.
		/// </summary>
		protected sealed class DataItemVIRT_Drive_MaxNoOfPresMotorRevs : JetDataItem<int>
		{
			#region Constructors

			public DataItemVIRT_Drive_MaxNoOfPresMotorRevs(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Properties

			public override int Value
			{
				get => DefaultValue;
				set { }
			}

			public override bool CanEdit
			{
				get => false;
				set { }
			}

			#endregion
		}

		#endregion

		#region Class: DataItemVIRT_Drive_NominalDCLinkVoltage

		/// <summary>
		/// Offers the nominal DC-link voltages allowed for the drive family and always selects the
		/// first option, overwriting any previous value. Families not handled get no options and
		/// the value 0.
		/// </summary>
		protected sealed class DataItemVIRT_Drive_NominalDCLinkVoltage : JetIntEnumDataItem
		{
			#region Constructors

			public DataItemVIRT_Drive_NominalDCLinkVoltage(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods

			protected override void UpdateState()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType);

				var options = GetNominalDCLinkVoltageOptions(DriveType.Get(driveType.Value));

				ValidEnumOptions = options;

				Value = options.Count > 0 ? options[0].Value : 0;
			}

			private static List<IJetEnumOption> GetNominalDCLinkVoltageOptions(DriveType driveType)
			{
				var options = new List<IJetEnumOption>();

				// Looks up the shared enum by name and picks options by numeric value; 1xx drives
				// get 24 and 48, so 24 becomes the value.
				var enm = ZenriLixEnums.Get().GetEnumItem("NominalDCLinkVoltages");

				if (driveType.IsJetMove1xx)
				{
					options.Add(enm.GetOption(24));
					options.Add(enm.GetOption(48));
				}
				else if (driveType.IsJetMove2xx)
				{
					// 2xx drives and EtherCAT drives both get a single option, 560 for 400 V
					// devices and 325 otherwise.
					var nominalDCLinkVoltage = MotionUtilities.Is400VDevice(driveType) ? 560 : 325;
					options.Add(enm.GetOption(nominalDCLinkVoltage));
				}
				else if (driveType.IsEthetCAT)
				{
					var nominalDCLinkVoltage = MotionUtilities.Is400VDevice(driveType) ? 560 : 325;
					options.Add(enm.GetOption(nominalDCLinkVoltage));
				}

				return options;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR103

		/// <summary>
		/// Upper limit follows the current DR184 value.
		/// </summary>
		protected sealed class DataItemDR103 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR103(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var velocityMaster = GetItem<double>(DI.DR184);
				MaxValue = velocityMaster.Value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR105

		/// <summary>
		/// Upper limit follows the current DR180 value.
		/// </summary>
		protected sealed class DataItemDR105 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR105(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var maxMaxAccelerationAllowed = GetItem<double>(DI.DR180);
				MaxValue = maxMaxAccelerationAllowed.Value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR106

		/// <summary>
		/// Upper limit follows the current DR180 value, like DR105.
		/// </summary>
		protected sealed class DataItemDR106 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR106(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var maxMaxAccelerationAllowed = GetItem<double>(DI.DR180);
				MaxValue = maxMaxAccelerationAllowed.Value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR111

		/// <summary>
		/// Range is symmetric around zero at plus or minus DR118, and editing needs DR572 modulo
		/// 100 equal to 2: 102 and 2 enable it, 103 does not.
		/// </summary>
		protected sealed class DataItemDR111 : JetIntDataItem
		{
			#region Fields

			private bool _isSpeedControlMode;

			#endregion

			#region Constructors

			public DataItemDR111(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var mainAxisVmax = GetItem<int>(DI.DR118);
				MinValue = -mainAxisVmax.Value;
				MaxValue = mainAxisVmax.Value;

				var configuration = GetItem<int>(DI.DR572);
				IsSpeedControlMode = (configuration.Value % 100) == 2; // Last bit contains mode configuration
			}

			private bool IsSpeedControlMode
			{
				get => _isSpeedControlMode;
				set
				{
					if (_isSpeedControlMode != value)
					{
						_isSpeedControlMode = value;
						NotifyPropertyChanged(PropertyCanEdit);
					}
				}
			}

			public override bool CanEdit
			{
				get => IsSpeedControlMode && base.CanEdit;
				set => base.CanEdit = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR114

		/// <summary>
		/// Lower limit follows DR115. When the value is below it a hint naming both items is set;
		/// otherwise ValueDetails is left as it was.
		/// </summary>
		protected sealed class DataItemDR114 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR114(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var velocityMin = GetItem<double>(DI.DR115);
				MinValue = velocityMin.Value;

				if (Value < MinValue)
				{
					ValueDetails = $"'{Name}' >= '{velocityMin.Name}'";
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR115

		/// <summary>
		/// No overrides; it exists so CreateJetDataItem finds a nested class for this ID.
		/// </summary>
		protected sealed class DataItemDR115 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR115(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR116

		/// <summary>
		/// Commutation offset from the catalog motor, but for any non-external motor the range is
		/// widened to -5..5 after the base pinned it to the catalog value. Editing still follows
		/// the base rule, so catalog motors stay read-only.
		/// </summary>
		protected sealed class DataItemDR116 : MotorSettingBase<double>
		{
			#region Constants

			private const string MIN_MAX_TPLT = "min: {0}, max: {1}";

			#endregion

			#region Constructors

			public DataItemDR116(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.CommutationOffset)
			{
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				// Must run first: the base sets MotorID and pins min and max, which the lines
				// below then overwrite.
				base.UpdateState();

				if (MotorID != Motor.ID_EXTERNAL_MOTOR)
				{
					MinValue = -5;
					MaxValue = 5;
				}

				// The base already refreshed ValueDetails with the pinned range, so it is rebuilt
				// here to show the widened one.
				UpdateValueDetails();
			}

			/// <summary>
			/// For catalog motors shows a range line, with "-" for an unbounded double limit, plus
			/// the catalog default line; the result is not trimmed, so it ends with a newline.
			/// </summary>
			protected override void UpdateValueDetails()
			{
				var motor = Motor;

				if (motor != null && MotorID != Motor.ID_EXTERNAL_MOTOR && MotorID != Motor.ID_UNKNOWN_MOTOR)
				{
					var rangeInfo    = string.Format(MIN_MAX_TPLT, MinValue == double.MinValue ? "-" : Convert.ToString(MinValue), MaxValue == double.MaxValue ? "-" : Convert.ToString(MaxValue));

					var detailBuilder = new StringBuilder();
					detailBuilder.AppendLine(rangeInfo);
					detailBuilder.AppendLine(string.Format(VALUEDETAILS_TMPL, motor.ID, RecommendedValue, Unit));

					ValueDetails     = detailBuilder.ToString();
				}
				else
				{
					ValueDetails = GetMinMaxDefaultInfo();
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR117

		/// <summary>
		/// Encoder resolution item whose unit, visibility and editability follow the encoder type
		/// in DR577; its info is wrapped so the item can be turned read-only at run time.
		/// </summary>
		protected sealed class DataItemDR117 : JetIntDataItem
		{
			#region Fields

			/// <summary>
			/// Forwards ID, type, unit, names, value info and dependencies to the wrapped info, but
			/// reports no oscilloscope use, an empty group and no bit items.
			/// </summary>
			private class JetDataItemInfoDR117 : IJetDerivedDataItemInfo
			{
				#region Fields

				private readonly IJetDataItemInfo _baseInfo;

				#endregion

				#region Constructors

				public JetDataItemInfoDR117(IJetDataItemInfo baseInfo)
				{
					_baseInfo = baseInfo;
					HideValue = false;
				}

				#endregion

				#region Properties

				#region Methods: IJetDerivedDataItemInfo Members

				public bool HideValue { get; set; }

				public IJetDataItemInfo BaseItem => _baseInfo;

				#endregion

				#region Methods: IJetDataItemInfo Members

				public string ID => _baseInfo.ID;

				public string Type => _baseInfo.Type;

				public string Unit => _baseInfo.Unit;

				public string Name => _baseInfo.Name;

				public string SymbolicName => _baseInfo.SymbolicName;

				/// <summary>
				/// HideValue makes the item read-only even when the wrapped info is writable.
				/// </summary>
				public bool IsReadOnly => _baseInfo.IsReadOnly || HideValue;

				public bool Osci => false;

				public string Group => string.Empty;

				public IValueInfo ValueInfo => _baseInfo.ValueInfo;

				public IEnumerable<string> DependentUpon => _baseInfo.DependentUpon;

				public IEnumerable<IJetBitItemInfo> BitItemInfos => new List<IJetBitItemInfo>();

				#endregion

				#endregion
			}

			private bool _encResolutionEditable;
			private bool _encResolutionVisible;

			/// <summary>
			/// The same wrapper instance as ItemInfo, kept typed so HideValue can be switched.
			/// </summary>
			private readonly JetDataItemInfoDR117 _infoDr177;

			#endregion

			#region Constructors

			public DataItemDR117(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, new JetDataItemInfoDR117(dataItemInfo))
			{
				// ItemInfo is the wrapper passed to the base constructor, so this cast holds.
				_infoDr177 = (JetDataItemInfoDR117) ItemInfo;
				UpdateState();

				UpdateReadOnlyState();

				// Every DR577 change re-runs UpdateReadOnlyState; the subscription makes DR577
				// hold a reference to this item.
				GetItem<int>(DI.DR577).ValueChanged += (src, args) => UpdateReadOnlyState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			/// <summary>
			/// The unit is reset on every pass; availability and editability notifications fire
			/// only when the encoder type flags change.
			/// </summary>
			protected override void UpdateState()
			{
				var encType = EncoderType.Get(GetItem<int>(DI.DR577).Value);

				Unit = encType.ResolutionUnit;

				if (_encResolutionVisible != encType.IsResolutionVisible)
				{
					_encResolutionVisible = encType.IsResolutionVisible;
					NotifyPropertyChanged(PropertyIsAvailable);
				}

				if (_encResolutionEditable != encType.IsResolutionEditable)
				{
					_encResolutionEditable = encType.IsResolutionEditable;
					NotifyPropertyChanged(PropertyCanEdit);
				}
			}

			/// <summary>
			/// HideValue is the inverse of the encoder's resolution-editable flag; nothing is
			/// raised when it already matches.
			/// </summary>
			private void UpdateReadOnlyState()
			{
				var encType = EncoderType.Get(GetItem<int>(DI.DR577).Value);

				if (_infoDr177.HideValue != !encType.IsResolutionEditable)
				{
					_infoDr177.HideValue = !encType.IsResolutionEditable;

					NotifyPropertyChanged(PropertyValue);
					NotifyPropertyChanged(PropertyCanEdit);

					// force updates in tree view, control grid, and oscilloscope
					OnConfigurationChanged(null, null);
				}
			}

			/// <summary>
			/// Needs both the base permission and an encoder type whose resolution is editable.
			/// </summary>
			public override bool CanEdit
			{
				get => base.CanEdit && _encResolutionEditable;
				set => base.CanEdit = value;
			}

			/// <summary>
			/// Hidden whenever the encoder type does not show a resolution, whatever the base says.
			/// </summary>
			public override bool IsAvailable
			{
				get => base.IsAvailable && _encResolutionVisible;
				set => base.IsAvailable = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR118

		/// <summary>
		/// Only its value details are customized; the motor line shows the last calculated maximum
		/// motor speed once a motor type exists.
		/// </summary>
		protected sealed class DataItemDR118 : JetNumericDataItem<int>
		{
			#region Constructors

			public DataItemDR118(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				UpdateValueDetails();
			}

			protected override void UpdateValueDetails()
			{
				var motorInfoLabel = MotionResources.Strings.GetString(Suid.MotorInfo);
				var motorType      = GetItem<string>(DI.VIRT_LastCalc_MotorType).Value;

				var detailsBuilder = new StringBuilder();
				detailsBuilder.AppendLine(GetMinMaxDefaultInfo());

				if (!string.IsNullOrEmpty(motorType))
				{
					var motVmax = GetItem<int>(DI.VIRT_LastCalc_MaximumMotorSpeed).Value;

					var motorInfo = $"{motorInfoLabel} {motVmax} ({motorType})";
					detailsBuilder.AppendLine(motorInfo);
				}

				ValueDetails = detailsBuilder.ToString().Trim();
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR123

		/// <summary>
		/// Pole pairs taken from the selected catalog motor.
		/// </summary>
		protected sealed class DataItemDR123 : MotorSettingBase<int>
		{
			#region Constructors

			public DataItemDR123(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.PolePairs)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR124

		/// <summary>
		/// Upper limit comes from the drive type's speed Kp maximum; details add the last
		/// calculated Kp.
		/// </summary>
		protected sealed class DataItemDR124 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR124(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value;
				var dt        = DriveTypeX.Get(driveType);
				MaxValue = dt.Limits.SpeedKpMax;

				UpdateValueDetails();
			}

			protected override void UpdateValueDetails()
			{
				var motorInfoLabel = MotionResources.Strings.GetString(Suid.MotorInfo);
				var selMotorId     = GetItem<int>(DI.DR610).Value;
				var motorType      = GetItem<string>(DI.VIRT_LastCalc_MotorType).Value;

				var detailsBuilder = new StringBuilder();

				detailsBuilder.AppendLine(GetMinMaxDefaultInfo());

				// The motor line is shown only when a motor type was calculated and DR610 is
				// neither MotorType.None nor 500.
				if (!string.IsNullOrEmpty(motorType) && selMotorId != (int)MotorType.None && selMotorId != 500)
				{
					var kp = GetItem<double>(DI.VIRT_LastCalc_SpeedControllerKp).Value;

					var motorInfo = $"{motorInfoLabel} {kp:0.###} ({motorType})";
					detailsBuilder.AppendLine(motorInfo);
				}

				ValueDetails = detailsBuilder.ToString().Trim();
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR125

		/// <summary>
		/// Symmetric current range limited by the smaller of DR127 and DR502, e.g. 10 and 8 give
		/// -8..8; editable only when DR572 modulo 100 equals 1.
		/// </summary>
		protected sealed class DataItemDR125 : JetDoubleDataItem
		{
			#region Fields

			private bool _isCurrentControlMode;

			#endregion

			#region Constructors

			public DataItemDR125(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var defCurLimit          = GetItem<double>(DI.DR127);
				var modeCurrentControlId = GetItem<double>(DI.DR502);
				var configuration        = GetItem<int>(DI.DR572);

				var currentLimit = Math.Min(defCurLimit.Value, modeCurrentControlId.Value);

				MinValue = -currentLimit;
				MaxValue = currentLimit;

				if (ConnectionState == JetConnectionState.Disconnected)
				{
					// Offline the stored value is clamped into the new range, e.g. 12 becomes 8
					// and -12 becomes -8.
					OfflineValue = Math.Max(OfflineValue, MinValue);
					OfflineValue = Math.Min(OfflineValue, MaxValue);
				}

				IsCurrentControlMode = ((configuration.Value % 100) == 1); // Last bit contains mode configuration
			}

			private bool IsCurrentControlMode
			{
				get => _isCurrentControlMode;
				set
				{
					if (_isCurrentControlMode != value)
					{
						_isCurrentControlMode = value;
						NotifyPropertyChanged(PropertyCanEdit);
					}
				}
			}

			public override bool CanEdit
			{
				get => IsCurrentControlMode && base.CanEdit;
				set => base.CanEdit = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR126

		/// <summary>
		/// Range from the drive type's speed Tn limits.
		/// </summary>
		protected sealed class DataItemDR126 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR126(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value;
				var dt        = DriveTypeX.Get(driveType);
				MaxValue = dt.Limits.SpeedTnMax;
				MinValue = dt.Limits.SpeedTnMin;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR127

		/// <summary>
		/// Upper limit is DR502; the default is the smaller of that limit and twice DR501, e.g.
		/// DR502 9 and DR501 3 give 6, DR501 5 gives 9.
		/// </summary>
		protected sealed class DataItemDR127 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR127(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
				// Runs after UpdateState so the offline value starts at the limit just computed;
				// later passes only lower it.
				OfflineValue = MaxValue; // By default current should be limited to I_max
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var limitedCurrentMax          = GetItem<double>(DI.DR502);
				var nominalCurrent             = GetItem<double>(DI.DR501);

				MaxValue               = limitedCurrentMax.Value;
				DefaultValue           = Math.Min(MaxValue, 2.0 * nominalCurrent.Value);

				if (ConnectionState == JetConnectionState.Disconnected)
				{
					OfflineValue = Math.Min(OfflineValue, MaxValue);
				}

				UpdateValueDetails();
			}

			protected override void UpdateValueDetails()
			{
				var motorInfoLabel = MotionResources.Strings.GetString(Suid.MotorInfo);
				var motorType      = GetItem<string>(DI.VIRT_LastCalc_MotorType).Value;

				var detailsBuilder = new StringBuilder();
				detailsBuilder.AppendLine(GetMinMaxDefaultInfo());

				if (!string.IsNullOrEmpty(motorType))
				{
					var curLimitId = GetItem<double>(DI.VIRT_LastCalc_CurrentLimitation).Value;

					var motorInfo = $"{motorInfoLabel} {curLimitId:0.###} ({motorType})";
					detailsBuilder.AppendLine(motorInfo);
				}

				ValueDetails = detailsBuilder.ToString().Trim();
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR130

		/// <summary>
		/// Editable only when DR572 modulo 100 equals 3.
		/// </summary>
		protected sealed class DataItemDR130 : JetDoubleDataItem
		{
			#region Fields

			private bool _isPositionControlMode;

			#endregion

			#region Constructors

			public DataItemDR130(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var configuration = GetItem<int>(DI.DR572);
				IsPositionControlMode = ((configuration.Value % 100) == 3); // Last bit contains mode configuration
			}

			private bool IsPositionControlMode
			{
				get => _isPositionControlMode;
				set
				{
					if (_isPositionControlMode != value)
					{
						_isPositionControlMode = value;
						NotifyPropertyChanged(PropertyCanEdit);
					}
				}
			}

			public override bool CanEdit
			{
				get => IsPositionControlMode && base.CanEdit;
				set => base.CanEdit = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR132

		/// <summary>
		/// Lower limit follows DR183, with a hint when the value is below it.
		/// </summary>
		protected sealed class DataItemDR132 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR132(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var softwareNegLimit = GetItem<double>(DI.DR183);

				MinValue = softwareNegLimit.Value;

				if (Value < MinValue)
				{
					ValueDetails = $"'{Name}' >= '{softwareNegLimit.Name}'";
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR133

		/// <summary>
		/// Lower limit follows DR132 and upper limit DR182. The upper check runs second, so its
		/// hint replaces the lower one when both hold; within range ValueDetails is left as it was.
		/// </summary>
		protected sealed class DataItemDR133 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR133(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var softwareNegLimit = GetItem<double>(DI.DR132);

				MinValue = softwareNegLimit.Value;

				if (Value < MinValue)
				{
					ValueDetails = $"'{Name}' >= '{softwareNegLimit.Name}'";
				}

				var softwarePosLimit = GetItem<double>(DI.DR182);

				MaxValue = softwarePosLimit.Value;

				if (Value > MaxValue)
				{
					ValueDetails = $"'{Name}' <= '{softwarePosLimit.Name}'";
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR164

		/// <summary>
		/// Available only while DR165 is below 3; the empty setter means only this UpdateState
		/// changes availability.
		/// </summary>
		protected sealed class DataItemDR164 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR164(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var refFeedBackType = GetItem<int>(DI.DR165);

				base.IsAvailable = refFeedBackType.Value < 3;
			}

			public override bool IsAvailable
			{
				get => base.IsAvailable;
				set { }
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR165

		/// <summary>
		/// Limits the selectable options by DR161: 0 allows option 1, 1 and 2 allow options 1 and
		/// 2, 3 allows all options only if one-phase referencing is supported (else 1 and 2), and
		/// any other value allows option 3.
		/// </summary>
		protected sealed class DataItemDR165 : JetIntEnumDataItem
		{
			#region Constructors

			public DataItemDR165(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				// Replaced right away by UpdateState; it only holds the full list until then.
				_validOptions = ItemInfo.ValueInfo.EnumItem.Options;

				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void OnConnectionStateChanged(object sender, EventArgs args)
			{
				// Options are recomputed before the base handler because the support check reads a
				// different version item depending on the connection state.
				UpdateEnumOptions();

				base.OnConnectionStateChanged(sender, args);
			}

			protected override void UpdateState()
			{
				UpdateEnumOptions();
			}

			private void UpdateEnumOptions()
			{
				var enumOptions = ItemInfo.ValueInfo.EnumItem.Options;

				_validOptions = new List<IJetEnumOption>();

				switch (GetItem<int>(DI.DR161).Value)
				{
					case 0:
						_validOptions = enumOptions.Where(e => e.Value == 1).ToList();
						break;
					case 1:
					case 2:
						_validOptions = enumOptions.Where(e => e.Value == 1 || e.Value == 2).ToList();
						break;
					case 3:
						if (IsOnePhaseReferencingSupported())
						{
							_validOptions = enumOptions;
						}
						else
						{
							_validOptions = enumOptions.Where(e => e.Value == 1 || e.Value == 2).ToList();
						}
						break;
					default:
						_validOptions = enumOptions.Where(e => e.Value == 3).ToList();
						break;
				}

				ValidEnumOptions = _validOptions;
			}

			private IEnumerable<IJetEnumOption> _validOptions = new List<IJetEnumOption>();

			/// <summary>
			/// A value is valid only if it is among the options computed last.
			/// </summary>
			public override bool IsValidValue(int value)
			{
				return _validOptions.Where(e => e.Value == value).Any();
			}

			private bool IsOnePhaseReferencingSupported()
			{
				var isOsVersionItemAvailable = ConnectionState == JetConnectionState.Connected;
				var driveTypeItem            = GetItem<string>(DI.VIRT_Config_Axis_DriveType);
				var osVersionItem            = GetItem<string>(isOsVersionItemAvailable ? DI.VIRT_Drive_OSVersionInstalled : DI.VIRT_Config_Axis_OSVersion);

				Version.TryParse(osVersionItem.Value, out var osVersion);

				var ver2xx = new Version(2, 4);
				var ver20x = new Version(1, 0);

				var driveType = DriveType.Get(driveTypeItem.Value);

				var minOsVersion = driveType.IsJetMove203D ? ver20x : ver2xx;

				var OnePhaseSupport = osVersion != null && osVersion.CompareTo(minOsVersion) >= 0;

				return OnePhaseSupport;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR182

		/// <summary>
		/// Lower limit follows DR183, with a hint when the value is below it.
		/// </summary>
		protected sealed class DataItemDR182 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR182(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var softwareNegLimit = GetItem<double>(DI.DR183);

				MinValue = softwareNegLimit.Value;

				if (Value < MinValue)
				{
					ValueDetails = $"'{Name}' >= '{softwareNegLimit.Name}'";
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR193

		/// <summary>
		/// Available for rotary mechanisms or any non-zero modulo type; writes to IsAvailable are
		/// ignored.
		/// </summary>
		protected sealed class DataItemDR193 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR193(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var mechanism = GetItem<int>(DI.VIRT_Config_Axis_Mechanism);
				var moduloType = GetItem<int>(DI.VIRT_Config_Axis_ModuloType);

				var rotAxis = mechanism.Value == 2;
				var modAxis = moduloType.Value != 0;

				var available = (rotAxis || modAxis);

				base.IsAvailable = available;
			}

			public override bool IsAvailable
			{
				get => base.IsAvailable;
				set { }
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR196

		/// <summary>
		/// Available only for linear mechanisms; writes to IsAvailable are ignored.
		/// </summary>
		protected sealed class DataItemDR196 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR196(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var mechanism = GetItem<int>(DI.VIRT_Config_Axis_Mechanism);

				var isLinearMech = mechanism.Value == 1;

				base.IsAvailable = isLinearMech;
			}

			public override bool IsAvailable
			{
				get => base.IsAvailable;
				set { }
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR227

		/// <summary>
		/// The empty UpdateState means no base UpdateState logic runs for this item.
		/// </summary>
		protected sealed class DataItemDR227 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR227(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR228

		/// <summary>
		/// 1xx drives get only option 1, 2xx drives all options, other drives none; only 2xx drives
		/// can edit it.
		/// </summary>
		protected sealed class DataItemDR228 : JetIntEnumDataItem
		{
			#region Fields

			private bool _isEditingAllowed;

			#endregion

			#region Constructors

			public DataItemDR228(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType);

				var driveTypeParsed = DriveType.Get(driveType.Value);

				var options = GetOptions(driveTypeParsed);

				ValidEnumOptions = options;

				IsEditingAllowed = driveTypeParsed.IsJetMove2xx;
			}

			private static IEnumerable<IJetEnumOption> GetOptions(DriveType driveType)
			{
				var options = new List<IJetEnumOption>();

				var enm = ZenriLixEnums.Get().GetEnumItem("ModulationTypes");

				if (driveType.IsJetMove1xx)
				{
					options.Add(enm.GetOption(1));
				}
				else if (driveType.IsJetMove2xx)
				{
					options.AddRange(enm.Options);
				}

				return options;
			}

			private bool IsEditingAllowed
			{
				get => _isEditingAllowed;
				set
				{
					if (_isEditingAllowed != value)
					{
						_isEditingAllowed = value;
						NotifyPropertyChanged(PropertyCanEdit);
					}
				}
			}

			public override bool CanEdit
			{
				get => IsEditingAllowed && base.CanEdit;
				set => base.CanEdit = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR229

		/// <summary>
		/// Upper limit follows DR118; only 2xx drives can edit it.
		/// </summary>
		protected sealed class DataItemDR229 : JetDoubleDataItem
		{
			#region Fields

			private bool _isEditingAllowed;

			#endregion

			#region Constructors

			public DataItemDR229(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType      = GetItem<string>(DI.VIRT_Config_Axis_DriveType);
				var modeCurLimitId = GetItem<int>(DI.DR118);

				var driveTypeParsed = DriveType.Get(driveType.Value);

				MaxValue         = modeCurLimitId.Value;

				IsEditingAllowed = driveTypeParsed.IsJetMove2xx;
			}

			private bool IsEditingAllowed
			{
				get => _isEditingAllowed;
				set
				{
					if (_isEditingAllowed != value)
					{
						_isEditingAllowed = value;
						NotifyPropertyChanged(PropertyCanEdit);
					}
				}
			}

			public override bool CanEdit
			{
				get => IsEditingAllowed && base.CanEdit;
				set => base.CanEdit = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR500

		/// <summary>
		/// Offline value is the device voltage of the configured drive type, or 0 if that lookup
		/// throws.
		/// </summary>
		protected sealed class DataItemDR500 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR500(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				try
				{
					var driveType = DriveType.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value);

					OfflineValue  = MotionUtilities.GetDeviceVoltage(driveType);
				}
				catch
				{
					OfflineValue = 0;
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR501

		/// <summary>
		/// Offline value, limits and default are all the device nominal current, so only that
		/// number is valid. If the lookup throws, only the offline value is reset to 0.
		/// </summary>
		protected sealed class DataItemDR501 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR501(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				try
				{
					var driveType   = GetItem<string>(DI.VIRT_Config_Axis_DriveType);

					OfflineValue    = DriveTypeX.Get(driveType.Value).DeviceNominalCurrent;
					MinValue        = OfflineValue;
					MaxValue        = OfflineValue;
					DefaultValue    = OfflineValue;
				}
				catch
				{
					OfflineValue = 0;
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR502

		/// <summary>
		/// While disconnected the offline value is nominal current times overload factor, e.g. 3
		/// and 3 give 9; when connected it is left alone. It is never editable.
		/// </summary>
		protected sealed class DataItemDR502 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR502(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				if (ConnectionState == JetConnectionState.Disconnected)
				{
					var nominalCurrent  = GetItem<double>(DI.VIRT_Drive_NominalCurrent);
					var overloadFactor  = GetItem<double>(DI.VIRT_Drive_OverloadFactor);

					OfflineValue = nominalCurrent.Value * overloadFactor.Value;
				}
			}

			public override bool CanEdit => false;

			#endregion
		}

		#endregion

		#region Class: DataItemDR503

		/// <summary>
		/// Upper limit from the drive type's current Kp maximum; details add the last calculated
		/// current Kp.
		/// </summary>
		protected sealed class DataItemDR503 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR503(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value;
				var dt        = DriveTypeX.Get(driveType);
				MaxValue = dt.Limits.CurrentKpMax;

				UpdateValueDetails();
			}

			protected override void UpdateValueDetails()
			{
				var motorInfoLabel = MotionResources.Strings.GetString(Suid.MotorInfo);
				var motorType      = GetItem<string>(DI.VIRT_LastCalc_MotorType).Value;

				var detailsBuilder = new StringBuilder();

				detailsBuilder.AppendLine(GetMinMaxDefaultInfo());

				if (!string.IsNullOrEmpty(motorType))
				{
					var currentControllerKp = GetItem<double>(DI.VIRT_LastCalc_CurrentControllerKp).Value;

					var motorInfo = $"{motorInfoLabel} {currentControllerKp:0.###} ({motorType})";
					detailsBuilder.AppendLine(motorInfo);
				}

				ValueDetails = detailsBuilder.ToString().Trim();
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR504

		/// <summary>
		/// Lower limit from the drive type's current Tn minimum; details add the last calculated
		/// current Tn.
		/// </summary>
		protected sealed class DataItemDR504 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR504(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value;
				var dt        = DriveTypeX.Get(driveType);
				MinValue = dt.Limits.CurrentTnMin;

				UpdateValueDetails();
			}

			protected override void UpdateValueDetails()
			{
				var motorInfoLabel = MotionResources.Strings.GetString(Suid.MotorInfo);
				var motorType      = GetItem<string>(DI.VIRT_LastCalc_MotorType).Value;

				var detailsBuilder = new StringBuilder();

				detailsBuilder.AppendLine(GetMinMaxDefaultInfo());

				if (!string.IsNullOrEmpty(motorType))
				{
					var currentControllerTn = GetItem<double>(DI.VIRT_LastCalc_CurrentControllerTn).Value;

					var motorInfo = $"{motorInfoLabel} {currentControllerTn:0.###} ({motorType})";
					detailsBuilder.AppendLine(motorInfo);
				}

				ValueDetails = detailsBuilder.ToString().Trim();
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR505

		/// <summary>
		/// Voltage constant of the catalog motor, rounded with Math.Round's default to-even rule:
		/// 57.6 gives 58, 56.5 gives 56.
		/// </summary>
		protected sealed class DataItemDR505 : MotorSettingBase<int>
		{
			#region Constructors

			public DataItemDR505(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => (int)Math.Round(motor.VoltageConstant))
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				// The base pins min and max to the catalog value; the maximum is then replaced by
				// the drive type's Ke limit, and details are rebuilt to show it.
				base.UpdateState();
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value;
				var dt        = DriveTypeX.Get(driveType);
				MaxValue = dt.Limits.Ke;
				UpdateValueDetails();
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR506

		/// <summary>
		/// Symmetric range of plus or minus the DR502 value.
		/// </summary>
		protected sealed class DataItemDR506 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR506(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var modeCurrentControlId = GetItem<double>(DI.DR502);

				MaxValue = modeCurrentControlId.Value;
				MinValue = -MaxValue;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR508

		/// <summary>
		/// 400 V devices offer all PWM options with default 8; other devices offer only option 16,
		/// which is also forced as the value while disconnected.
		/// </summary>
		protected sealed class DataItemDR508 : JetIntEnumDataItem
		{
			#region Constants

			private const int IPM_PWM_FREQUENCIES_400V  = 8;
			private const int IPM_PWM_FREQUENCIES_USUAL = 16;

			#endregion

			#region Fields

			private bool _is400V;

			#endregion

			#region Constructors

			public DataItemDR508(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType);

				var driveTypeParsed = DriveType.Get(driveType.Value);

				if (MotionUtilities.Is400VDevice(driveTypeParsed))
				{
					Is400V = true;
					DefaultValue = IPM_PWM_FREQUENCIES_400V;
					ValidEnumOptions = ItemInfo.ValueInfo.EnumItem.Options;
				}
				else
				{
					Is400V = false;
					DefaultValue = IPM_PWM_FREQUENCIES_USUAL;
					try
					{
						if (ConnectionState == JetConnectionState.Disconnected)
						{
							Value = DefaultValue;
						}
					}
					catch (Exception) { }
					// Keeps only the option whose value equals the default, so a non-400 V drive
					// has a single valid choice.
					ValidEnumOptions = ItemInfo.ValueInfo.EnumItem.Options.Where(option => option.Value == DefaultValue)
												.ToList();
				}
			}

			private bool Is400V
			{
				get => _is400V;
				set
				{
					if (_is400V != value)
					{
						_is400V = value;
						NotifyPropertyChanged(PropertyCanEdit);
					}
				}
			}

			/// <summary>
			/// Editable on 400 V devices, or when the current value falls outside the valid options
			/// so it can be corrected.
			/// </summary>
			public override bool CanEdit
			{
				get => (Is400V || !IsValidValue(Value)) && base.CanEdit;
				set => base.CanEdit = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR511_6

		/// <summary>
		/// Shown only while connected and DR100 bit 9 is set; it is recomputed after each
		/// connection change.
		/// </summary>
		protected sealed class DataItemDR511_6 : JetBitEnumDataItem
		{
			#region Fields

			private bool _hasSafeStandStill;

			#endregion

			#region Constructors

			public DataItemDR511_6(ISetupContext itemMgr, IJetBitItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void OnConnectionStateChanged(object sender, EventArgs args)
			{
				base.OnConnectionStateChanged(sender, args);
				UpdateState();
			}

			protected override void UpdateState()
			{
				if (ConnectionState == JetConnectionState.Connected)
				{
					var item = GetItem<bool>(DI.DR100_BIT_9);
					HasSafeStandStill = item.Value;
				}
				else
				{
					HasSafeStandStill = false;
				}
			}

			private bool HasSafeStandStill
			{
				get => _hasSafeStandStill;
				set
				{
					if (_hasSafeStandStill != value)
					{
						_hasSafeStandStill = value;
						NotifyPropertyChanged(PropertyIsAvailable);
					}
				}
			}

			public override bool IsAvailable
			{
				get => base.IsAvailable && HasSafeStandStill;
				set => base.IsAvailable = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR511_7

		/// <summary>
		/// Same availability rule as DR511_6: connected and DR100 bit 9 set.
		/// </summary>
		protected sealed class DataItemDR511_7 : JetBitEnumDataItem
		{
			#region Fields

			private bool _hasSafeStandStill;

			#endregion

			#region Constructors

			public DataItemDR511_7(ISetupContext itemMgr, IJetBitItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void OnConnectionStateChanged(object sender, EventArgs args)
			{
				base.OnConnectionStateChanged(sender, args);
				UpdateState();
			}

			protected override void UpdateState()
			{
				if (ConnectionState == JetConnectionState.Connected)
				{
					var item = GetItem<bool>(DI.DR100_BIT_9);
					HasSafeStandStill = item.Value;
				}
				else
				{
					HasSafeStandStill = false;
				}
			}

			private bool HasSafeStandStill
			{
				get => _hasSafeStandStill;
				set
				{
					if (_hasSafeStandStill != value)
					{
						_hasSafeStandStill = value;
						NotifyPropertyChanged(PropertyIsAvailable);
					}
				}
			}

			public override bool IsAvailable
			{
				get => base.IsAvailable && HasSafeStandStill;
				set => base.IsAvailable = value;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR540_3

		/// <summary>
		/// No overrides; it exists so CreateJetDataItem builds this bit item from a nested class.
		/// </summary>
		protected sealed class DataItemDR540_3 : JetBitEnumDataItem
		{
			#region Constructors

			public DataItemDR540_3(ISetupContext itemMgr, IJetBitItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR540_4

		/// <summary>
		/// No overrides; it exists so CreateJetDataItem builds this bit item from a nested class.
		/// </summary>
		protected sealed class DataItemDR540_4 : JetBitEnumDataItem
		{
			#region Constructors

			public DataItemDR540_4(ISetupContext itemMgr, IJetBitItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR544

		/// <summary>
		/// Lower limit follows DR545, with a hint when the value is below it; maximum and default
		/// come from the drive type's DC-link data.
		/// </summary>
		protected sealed class DataItemDR544 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR544(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();

				var driveType = DriveTypeX.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value);
				// Set after UpdateState, so the offline value starts at the drive type's maximum
				// trip level.
				OfflineValue = driveType.DCLink.MaxTrip;
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var dcLinkMin = GetItem<int>(DI.DR545);

				MinValue = dcLinkMin.Value;

				if (Value < MinValue)
				{
					ValueDetails = $"'{Name}' >= '{dcLinkMin.Name}'";
				}

				var dt    = DriveTypeX.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value);
				MaxValue     = dt.DCLink.MaxMax;
				DefaultValue = dt.DCLink.MaxDefault;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR545

		/// <summary>
		/// Maximum and default from the drive type's DC-link data; the offline value starts at the
		/// minimum trip level.
		/// </summary>
		protected sealed class DataItemDR545 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR545(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();

				var driveType = DriveTypeX.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value);
				OfflineValue = driveType.DCLink.MinTrip;
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var dt    = DriveTypeX.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value);
				MaxValue     = dt.DCLink.MaxMax;
				DefaultValue = dt.DCLink.MinDefault;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR560

		/// <summary>
		/// Upper limit from the drive type's DC-link maximum.
		/// </summary>
		protected sealed class DataItemDR560 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR560(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var dt = DriveTypeX.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value);
				MaxValue = dt.DCLink.MaxMax;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR562

		protected sealed class DataItemDR562 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR562(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR567

		/// <summary>
		/// Upper limit from the drive type's DC-link maximum, like DR560.
		/// </summary>
		protected sealed class DataItemDR567 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR567(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				var dt = DriveTypeX.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value);
				MaxValue = dt.DCLink.MaxMax;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR577

		/// <summary>
		/// Offers the encoders that the drive type allows for the configured OS version and the OEM
		/// flag; options are rebuilt on each connection change before the base handler runs.
		/// </summary>
		protected sealed class DataItemDR577 : JetIntEnumDataItem
		{
			#region Constructors

			public DataItemDR577(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void OnConnectionStateChanged(object sender, EventArgs args)
			{
				UpdateEnumOptions();

				base.OnConnectionStateChanged(sender, args);
			}

			protected override void UpdateState()
			{
				UpdateEnumOptions();
			}

			private void UpdateEnumOptions()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType);
				var osVersionItem = GetItem<string>(DI.VIRT_Config_Axis_OSVersion);

				var isOemDevice = false;

				if (ConnectionState == JetConnectionState.Connected)
				{
					try
					{
						var item = GetItem<int>(DI.DR579);
						// Reads DR579 directly from the device instead of the cached value; only a
						// result of 3 sets the OEM flag. A failed read is traced and leaves the
						// flag false.
						isOemDevice = item.RemoteAccess.ReadValue<int>() == 3;
					}
					catch
					{
						System.Diagnostics.Trace.TraceWarning("Failed to read data item 'DR579'");
					}
				}

				var options = new List<IJetEnumOption>();

				var osVersion = NumberUtilities.ParseVersion(osVersionItem.Value);

				var encoders = DriveTypeX.Get(driveType.Value)
					.GetEncodersJM2xx(osVersion, isOemDevice);

				foreach (var encoder in encoders)
				{
					options.Add(EnumItem.GetOption(encoder.ID));
				}

				ValidEnumOptions = options;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR602

		protected sealed class DataItemDR602 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR602(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR603

		protected sealed class DataItemDR603 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR603(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR606

		protected sealed class DataItemDR606 : JetIntDataItem
		{
			#region Constructors

			public DataItemDR606(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR609

		protected sealed class DataItemDR609 : JetIntEnumDataItem
		{
			#region Constructors

			public DataItemDR609(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR610

		/// <summary>
		/// Options are the motor list of the configured drive type, rebuilt on each UpdateState.
		/// </summary>
		protected sealed class DataItemDR610 : JetIntEnumDataItem
		{
			#region Constructors

			public DataItemDR610(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateState()
			{
				UpdateEnumOptions();
			}

			private void UpdateEnumOptions()
			{
				var driveType = GetItem<string>(DI.VIRT_Config_Axis_DriveType);
				var motorList = DriveTypeX.Get(driveType.Value)
											.MotorList.ToList();

				var options = new List<IJetEnumOption>(motorList);
				ValidEnumOptions = options;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR611

		/// <summary>
		/// Inductance of the selected catalog motor.
		/// </summary>
		protected sealed class DataItemDR611 : MotorSettingBase<double>
		{
			#region Constructors

			public DataItemDR611(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.Inductance)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR612

		/// <summary>
		/// Resistance of the selected catalog motor.
		/// </summary>
		protected sealed class DataItemDR612 : MotorSettingBase<double>
		{
			#region Constructors

			public DataItemDR612(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.Resistance)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR613

		/// <summary>
		/// Rated current of the catalog motor, using the alternative value when the motor's DC-link
		/// voltage does not match the device class.
		/// </summary>
		protected sealed class DataItemDR613 : MotorSettingBase<double>
		{
			#region Constructors

			public DataItemDR613(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings ? motor.RatedCurrentAlt : motor.RatedCurrent)
			{
			}

			#endregion

			#region Methods: JetDataItemBase Members

			/// <summary>
			/// For motors with alternative settings both values are listed, one per DC-link
			/// voltage: a 320 V motor shows its own value at 320 and the alternative at 560; any
			/// other rated voltage shows the alternative at 320.
			/// </summary>
			protected override void UpdateValueDetails()
			{
				var motor = Motor;

				if (motor != null && MotorID != Motor.ID_EXTERNAL_MOTOR && MotorID != Motor.ID_UNKNOWN_MOTOR && Motor.HasAlternativeSettings)
				{
					var mVoltage = Motor.DCLinkVoltage;
					var aVoltage = mVoltage == 320 ? 560 : 320;

					var detailsBuilder = new StringBuilder();
					detailsBuilder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrent, Unit, mVoltage));
					detailsBuilder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrentAlt, Unit, aVoltage));

					ValueDetails = detailsBuilder.ToString();
				}
				else
				{
					base.UpdateValueDetails();
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR614

		/// <summary>
		/// Maximum current of the catalog motor, with the alternative value chosen as for DR613.
		/// </summary>
		protected sealed class DataItemDR614 : MotorSettingBase<double>
		{
			#region Constructors

			public DataItemDR614(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings ? motor.MaxCurrentAlt : motor.MaxCurrent)
			{
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateValueDetails()
			{
				var motor = Motor;

				if (motor != null && MotorID != Motor.ID_EXTERNAL_MOTOR && MotorID != Motor.ID_UNKNOWN_MOTOR && Motor.HasAlternativeSettings)
				{
					var mVoltage = Motor.DCLinkVoltage;
					var aVoltage = mVoltage == 320 ? 560 : 320;

					var detailsBuilder = new StringBuilder();
					detailsBuilder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrent, Unit, mVoltage));
					detailsBuilder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrentAlt, Unit, aVoltage));

					ValueDetails = detailsBuilder.ToString();
				}
				else
				{
					base.UpdateValueDetails();
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR615

		/// <summary>
		/// Rated speed of the catalog motor, with the alternative value chosen as for DR613; DR118
		/// and the speed overload item use this value.
		/// </summary>
		protected sealed class DataItemDR615 : MotorSettingBase<double>
		{
			#region Constructors

			public DataItemDR615(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings ? motor.RatedSpeedAlt : motor.RatedSpeed)
			{
			}

			#endregion

			#region Methods: JetDataItemBase Members

			protected override void UpdateValueDetails()
			{
				var motor = Motor;

				if (motor != null && MotorID != Motor.ID_EXTERNAL_MOTOR && MotorID != Motor.ID_UNKNOWN_MOTOR && Motor.HasAlternativeSettings)
				{
					var mVoltage = Motor.DCLinkVoltage;
					var aVoltage = mVoltage == 320 ? 560 : 320;

					var detailsBuilder = new StringBuilder();
					detailsBuilder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeed, Unit, mVoltage));
					detailsBuilder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeedAlt, Unit, aVoltage));

					ValueDetails = detailsBuilder.ToString();
				}
				else
				{
					base.UpdateValueDetails();
				}
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR616

		/// <summary>
		/// Torque constant of the selected catalog motor.
		/// </summary>
		protected sealed class DataItemDR616 : MotorSettingBase<double>
		{
			#region Constructors

			public DataItemDR616(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.TorqueConstant)
			{
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR618

		/// <summary>
		/// Offline value starts at the configured drive type's device nominal current; the nominal
		/// current item copies its limits from this one.
		/// </summary>
		protected sealed class DataItemDR618 : JetDoubleDataItem
		{
			#region Constructors

			public DataItemDR618(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				var currentValue = DriveTypeX.Get(GetItem<string>(DI.VIRT_Config_Axis_DriveType).Value)
											 .DeviceNominalCurrent;
				OfflineValue = currentValue;
			}

			#endregion
		}

		#endregion

		#region Class: DataItemDR647

		/// <summary>
		/// Thermal time constant of the selected catalog motor.
		/// </summary>
		protected sealed class DataItemDR647 : MotorSettingBase<double>
		{
			#region Constructors

			public DataItemDR647(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.ThermalTimeConstant)
			{
			}

			#endregion
		}

		#endregion

		#endregion

		#endregion

		#endregion
	}
}
