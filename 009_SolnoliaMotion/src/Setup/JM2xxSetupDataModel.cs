/*
 * Builds the setup parameter model for one axis whose items are described by JM2xxRegisterInfo. It
 * lists the data items and decides which are supported and which are writable. For each item it
 * picks the remote accessors: a drive register, a main-controller register, an Stx accessor or a
 * dummy. Each item ID is turned into an object of a matching nested DataItem class, found by
 * reflection, with the base implementation as fallback. Many of those nested classes recompute
 * their limits, defaults, enum options, availability or editability in UpdateState, from other
 * items fetched through GetItem. A separate OEM firmware version item is refreshed on every
 * connection state change by reading controller registers and comparing the result with a required
 * minimum.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Common.Setup.JetDataItemManager;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Setup model for a single axis. ConfigModel is expected to be an AxisConfigDataModel, as the
    /// AxisConfigModel cast shows, and the nested classes below supply the item objects that
    /// CreateJetDataItem finds by name.
    /// </summary>
    public class JM2xxSetupDataModel : SetupDataModelBase
    {
        /// <summary>
        /// On an axis whose AxisType reports IsExternalAxisJX2, items whose ID is in this list are
        /// writable whatever JM2xxRegisterInfo.IsEditable says. Contains uses ordinal,
        /// case-sensitive string equality, so an ID must match exactly.
        /// </summary>
        private static readonly string[] ItemsOverrideEditingRules = { "DR177", "DR577", "DR540.5" };

        /// <summary>
        /// Created once in the constructor and kept as a field so that UpdateOemVersion can call
        /// the item's internal Set method directly.
        /// </summary>
        private readonly DataItemVIRT_Drive_OEMVersion _oemVersion;
        /// <summary>
        /// Stays null until the three-argument Configure runs. While it is null, GetAccessors never
        /// adds the accessor that goes through the main controller.
        /// </summary>
        private IJet32Connection _mainControllerConnection;

        public JM2xxSetupDataModel(AxisConfigDataModel configDataModel)
            : base(configDataModel)
        {
            // The cast assumes the base returns the nested DataItemVIRT_Drive_OEMVersion for this
            // ID, and it throws InvalidCastException if not. The item exists before the handler is
            // attached below, so UpdateOemVersion never sees a null field.
            _oemVersion = (DataItemVIRT_Drive_OEMVersion) base.CreateJetDataItem("VIRT.Drive.OEMVersion");
            // Nothing calls the handler right away. Until the first connection state change, the
            // OEM item keeps its constructor state: empty value and IsAvailable false.
            ConnectionStateChanged += UpdateOemVersion;
        }

        /// <summary>
        /// Typed view of the base ConfigModel. An explicit cast of null gives null, which is why
        /// IsExternalAxis checks it, while a model of another type would throw here.
        /// </summary>
        private AxisConfigDataModel AxisConfigModel
        {
            get { return (AxisConfigDataModel) ConfigModel; }
        }

        /// <summary>
        /// Overload for axes that have a separate main controller. The device connection and module
        /// are handed to the base through the two-argument Configure.
        /// </summary>
        public void Configure(IJet32Connection mainControllerConnection, IJet32Connection deviceControllerConnection, IJetModule module)
        {
            // Stored before the base Configure runs, so any GetAccessors call made from then on
            // can add the accessor that goes through the main controller.
            _mainControllerConnection = mainControllerConnection;

            Configure(deviceControllerConnection, module);
        }

        /// <summary>
        /// Forces offline reads for simulation axes. For example, online = true on a simulation
        /// axis reaches the base as false, while a real axis passes the flag through unchanged.
        /// </summary>
        internal override T GetValue<T>(IJetDataItemInfo parameter, bool online)
        {
            // The as-cast yields null when the module is not an IAxis, and that null is passed to
            // IsSimulationAxis as it is.
            bool isSimulationAxis = HardwareConfigurationUtilities.IsSimulationAxis(JetModule as IAxis);

            var value = base.GetValue<T>(parameter, (online) && !isSimulationAxis);

            return value;
        }

        /// <summary>
        /// ConnectionStateChanged handler that pushes four facts into the OEM item: the controller
        /// type, the installed OEM version, the required version, and whether the item applies at
        /// all.
        /// </summary>
        private void UpdateOemVersion(object src, EventArgs e)
        {
            var axis = JetModule as IAxis;

            // Only Ethernet axes count as OEM axes. A null or non-Ethernet axis gives a null
            // version and type and marks the item unavailable.
            var isOemAxis = axis != null && axis.IsEthernetAxis;

            // The read goes over this model's own device connection, not the main controller
            // connection.
            var oemVersion = isOemAxis ? GetOemVersion(Jet32Connection) : null;
            var requiredVersion = GetRequiredOemVersion(axis);

            ControllerType oemType = isOemAxis ? Jet32Connection.ConnectionParameter.ControllerInfo : null;

            // Set compares each part with its stored value and raises notifications only for parts
            // that changed, so calling it on every connection event is cheap.
            _oemVersion.Set(oemType, oemVersion, requiredVersion, isOemAxis);
        }

        /// <summary>
        /// Reads the OEM firmware revision over jet32 and packs it into a Version, one byte per
        /// component. It returns null when the connection is not Connected or when any exception
        /// escapes the reads, because the outer catch swallows it.
        /// </summary>
        private static Version GetOemVersion(IJet32Connection jet32)
        {
            Version version = null;

            try
            {
                if (jet32.ConnectionState == JetConnectionState.Connected)
                {
                    int revNo = 0;

                    switch (jet32.ConnectionParameter.ControllerType)
                    {
                        // Controller type 11 has a preferred register with a two-register
                        // fallback.
                        case 11:
                            {
                                try
                                {
                                    // A failed read is ignored here so the fallback below runs. A
                                    // read that succeeds but returns 0 also leads to the fallback.
                                    revNo = jet32.Register.ReadValue<int>(10169);
                                }
                                catch (Exception)
                                {
                                }

                                // Fallback: register 10160 holds major and minor as decimal digits
                                // and 10161 holds the build. For example, 207 and 37 give major 2
                                // and minor 7, so revNo = (2 << 24) | (7 << 16) | 37 and the
                                // result is Version 2.7.0.37.
                                if (revNo == 0)
                                {
                                    int tmp = jet32.Register.ReadValue<int>(10160);
                                    int revMajor = tmp / 100;
                                    int revMinor = tmp % 100;
                                    int revBuild = jet32.Register.ReadValue<int>(10161);

                                    // The build is OR-ed in unshifted, so it fills the low 16
                                    // bits. For example, build 300 (0x012C) appears in the result
                                    // as third component 1 and fourth component 44.
                                    revNo = (revMajor << 24) | (revMinor << 16) | revBuild;
                                }
                            }
                            break;

                        // Types 30 and 44 read a single packed register with no fallback. A
                        // failure there reaches the outer catch and the method returns null.
                        case 30:
                        case 44:
                            revNo = jet32.Register.ReadValue<int>(200169);
                            break;
                    }
                    // Splits the packed value into four bytes, most significant first. For
                    // example, 0x02070025 becomes 2.7.0.37.
                    version = new Version((revNo >> 24) & 0xFF, (revNo >> 16) & 0xFF, (revNo >> 8) & 0xFF, revNo & 0xFF);
                }
            }
            catch (Exception)
            {
            }

            return version;
        }

        /// <summary>
        /// Minimum OEM firmware version expected for the axis, compared against the installed one
        /// by the OEM item's IsValidValue. Null axes, non-Ethernet axes and unknown Ethernet types
        /// all get 1.0.0.0.
        /// </summary>
        private static Version GetRequiredOemVersion(IAxis axis)
        {
            var requiredVersion = new Version(1, 0, 0, 0);

            try
            {
                if (axis != null && axis.IsEthernetAxis)
                {
                    switch (axis.EthernetType)
                    {
                        case 11:
                            requiredVersion = axis.Info.IsMC
                                                  ? new Version(2, 7, 0, 37)
                                                  : new Version(2, 6, 0, 72);
                            break;

                        case 30:
                        case 44:
                            // Same value as the default. Types 30 and 44 are listed only to state
                            // it explicitly.
                            requiredVersion = new Version(1, 0, 0, 0);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }

            return requiredVersion;
        }

        /// <summary>
        /// Returns the JM2xx register items first and then the base items. Nothing removes
        /// duplicates, so an ID present in both lists appears twice.
        /// </summary>
        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            var information = JM2xxRegisterInfo.Items.ToList();

            information.AddRange(base.GetDataItemInfos());

            return information;
        }

        /// <summary>
        /// Support depends only on JM2xxRegisterInfo, looked up with the configured drive type and
        /// configured OS version, not the installed one. The base class's decision is not
        /// consulted.
        /// </summary>
        public override bool IsSupported(IJetDataItemInfo itemInfo)
        {
            bool isAvailable = JM2xxRegisterInfo.IsAvailable(itemInfo.ID, AxisConfigModel.DriveType, AxisConfigModel.ConfiguredOSVersion);

            return isAvailable;
        }

        /// <summary>
        /// Writable when the external-axis override applies; otherwise the answer comes from
        /// JM2xxRegisterInfo.IsEditable, which takes the connection state and the configured
        /// operating state into account.
        /// </summary>
        public override bool IsWriteable(IJetDataItemInfo itemInfo)
        {
            bool isWriteable = OverrideEditingRules(itemInfo) || JM2xxRegisterInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
            return isWriteable;
        }

        private bool OverrideEditingRules(IJetDataItemInfo itemInfo)
        {
            // Both conditions are needed: the axis must be an external JX2 axis and the ID must be
            // in ItemsOverrideEditingRules.
            bool overrideEditingRules = IsExternalAxis() && ItemsOverrideEditingRules.Contains(itemInfo.ID);
            return overrideEditingRules;
        }

        /// <summary>
        /// Returns false when there is no config model or no AxisType, so a partly configured axis
        /// never gets the editing override.
        /// </summary>
        private bool IsExternalAxis()
        {
            bool result = false;

            if (AxisConfigModel != null)
            {
                AxisType axisType = AxisConfigModel.AxisType;
                result = axisType != null && axisType.IsExternalAxisJX2;
            }

            return result;
        }

        public override string GetUnit(IJetDataItemInfo itemInfo)
        {
            // Units are resolved from the module together with the item info, so the same item can
            // show different units on different axes.
            return Units.GetUnit(JetModule, itemInfo);
        }

        /// <summary>
        /// Collects the accessors for one item in this order: a drive register or dummy, then a
        /// main-controller register, then an Stx accessor. The list can come back empty, for
        /// example when no register number is known and no Stx accessor exists.
        /// </summary>
        public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
        {
            var itemAccessors = new List<IJet32RemoteAccess>();

            // Without connection parameters, or when the module is not an IAxis, both
            // register-based accessors are skipped and only the Stx accessor is tried.
            var controllerInfo = ConnectionParameter == null ? null : ConnectionParameter.ControllerInfo;
            var axis = JetModule as IAxis;

            if (controllerInfo != null && axis != null)
            {
                // uint.MaxValue is the marker JM2xxRegisterInfo uses for "no register for this
                // item on this controller".
                uint registerNo = JM2xxRegisterInfo.GetRegisterNo(controllerInfo, axis, itemInfo, false);
                if (registerNo != uint.MaxValue)
                {
                    // The second argument is true for non-Ethernet axes and false for Ethernet
                    // axes. The access goes over this model's device connection.
                    itemAccessors.Add(new Jet32RemoteAccessRegister
                                      (Jet32Connection,
                                       (!axis.IsEthernetAxis),
                                       itemInfo,
                                       registerNo,
                                       true));
                }
                else if (itemInfo.ID.Equals("VIRT.Drive.NominalCurrent") || itemInfo.ID.Equals("VIRT.Drive.OverloadFactor"))
                {
                    // These two IDs have no drive register here, so they get a dummy accessor of
                    // type double in place of a register.
                    itemAccessors.Add(new Jet32RemoteAccessDummy<double>(this, itemInfo, false, true));
                }

                // The extra accessor is added only when a main controller connection was
                // configured, it is a different object from the device connection (compared with
                // object.Equals), and the axis is an Ethernet axis.
                if (_mainControllerConnection != null &&
                    !Equals(_mainControllerConnection, Jet32Connection) &&
                    axis.IsEthernetAxis)
                {
                    // The axis number passed to the GNN register lookup is always 0.
                    int axisNo = 0;
                    ControllerType mainControllerInfo = _mainControllerConnection.ConnectionParameter.ControllerInfo;
                    uint registerNoGNN = JM2xxRegisterInfo.GetRegisterNoGNN(mainControllerInfo, axisNo, itemInfo);
                    if (registerNoGNN != uint.MaxValue)
                    {
                        itemAccessors.Add(new Jet32RemoteAccessRegisterGnn
                                          (_mainControllerConnection,
                                           itemInfo,
                                           registerNoGNN,
                                           false));
                    }
                }
            }

            // On axes where Info.IsMC is true, these three status bits use an Stx accessor under a
            // different name.
            var mcItems = new[] { "DR100.11", "DR100.19", "DR100.20" };

            // The null check on axis guards the IsMC access; a null axis always takes the else
            // branch.
            if (axis != null && axis.Info.IsMC && mcItems.Contains(itemInfo.ID))
            {
                // The name becomes "MC_" plus the ID, for example "MC_DR100.19". If no accessor
                // exists under that name, nothing is added and there is no fallback to the
                // unprefixed one.
                var stxAccessor = CreateStxAccessor("MC_" + itemInfo.ID);

                if (stxAccessor != null)
                {
                    itemAccessors.Add(stxAccessor);
                }
            }
            else
            {
                // Every other item asks for an Stx accessor by its own item info. A null result is
                // skipped.
                IJet32RemoteAccess stxAccessor = CreateStxAccessor(itemInfo);

                if (stxAccessor != null)
                {
                    itemAccessors.Add(stxAccessor);
                }
            }

            return itemAccessors;
        }

        /// <summary>
        /// Gives items that also exist in the config model the same instance, so both models see
        /// one value. Other items are built from a nested class found by name, or by the base when
        /// no such class exists.
        /// </summary>
        protected override JetDataItemManager.JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            // Checked first so a nested class never replaces an item the config model already
            // owns.
            if (ConfigModel.Exists(itemInfo.ID))
            {
                // The cast throws if the config model holds an object that is not a
                // JetDataItemBase.
                return (JetDataItemManager.JetDataItemBase) ConfigModel.GetItem(itemInfo.ID);
            }

            JetDataItemManager.JetDataItemBase jetDataItem;
            Type dataItemType = FindType(itemInfo.ID);

            if (dataItemType != null)
            {
                // Activator chooses the constructor from the runtime types of the two arguments.
                // Bit items such as DR511.6 therefore need an item info that is an IJetBitItemInfo
                // at runtime, or the call throws MissingMethodException.
                jetDataItem = (JetDataItemManager.JetDataItemBase) System.Activator.CreateInstance(dataItemType, SetupContext, itemInfo);
            }
            else
            {
                // IDs with no nested class get the base item type.
                jetDataItem = base.CreateJetDataItem(itemInfo);
            }

            return jetDataItem;
        }

        /// <summary>
        /// Maps an item ID to a nested class in the executing assembly, returning null when none
        /// exists. GetType() is the runtime type, so a subclass of this model would search its own
        /// nested classes.
        /// </summary>
        private Type FindType(string id)
        {
            // Dots become underscores. For example, "DR540.5" becomes "DR540_5" and
            // "VIRT.Drive.OEMVersion" becomes "VIRT_Drive_OEMVersion".
            string inner_classname = id.Replace('.', '_');
            // "+" is the separator reflection uses for nested types, giving for example
            // "Solnolia.Motion.Setup.JM2xxSetupDataModel+DataItemDR127".
            var qualifiedname = string.Format("{0}+DataItem{1}", GetType().FullName, inner_classname);
            Type dataItemType = System.Reflection.Assembly.GetExecutingAssembly().GetType(qualifiedname);

            return dataItemType;
        }

        #region MotorSettingBase<TDataItemType>

        /// <summary>
        /// Base class for numeric items whose value comes from the selected motor's catalogue data.
        /// The range is pinned to the motor's value, so such an item is editable only when DR610
        /// selects motor ID 500, marked in the code as an external motor.
        /// </summary>
        protected abstract class MotorSettingBase<T> : JetNumericDataItem<T>
            where T : IComparable<T>
        {
            /// <summary>
            /// Filled with motor ID, recommended value and unit, for example "Default value for 12:
            /// 3.5 A" when motor ID is 12, the recommended value is 3.5 and the unit is A.
            /// </summary>
            protected const string VALUEDETAILS_TMPL = "Default value for {0}: {1} {2}";
            /// <summary>
            /// Variant used by DR613, DR614 and DR615, with the DC-link voltage appended in
            /// parentheses, for example "(560V)".
            /// </summary>
            protected const string VALUEDETAILS_TMPL_ALT = "Default value for {0}: {1} {2} ({3}V)";

            /// <summary>
            /// Selects one field of a Motor. The bool argument tells it whether the motor's
            /// alternative-voltage data should be used.
            /// </summary>
            private readonly Func<Motor, bool, T> _setting;
            /// <summary>
            /// Backing field for IsExternalMotor. It starts false, so CanEdit is false until
            /// UpdateState finds motor ID 500.
            /// </summary>
            private bool _isExternal;

            protected MotorSettingBase(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo, Func<Motor, bool, T> setting)
                : base(itemMgr, dataItemInfo)
            {
                _setting = setting;

                // Sets the base range before the first UpdateState, which then narrows it for
                // catalogue motors.
                UpdateMinMax();

                // UpdateState is virtual, so a derived override such as DR116's runs here, before
                // the derived constructor body.
                UpdateState();
            }

            /// <summary>
            /// Catalogue value for the current motor, shown in ValueDetails. It is default(T), for
            /// example 0.0, for external motors.
            /// </summary>
            protected T RecommendedValue { get; private set; }

            /// <summary>
            /// Raw DR610 value, updated by every UpdateState.
            /// </summary>
            protected int MotorID { get; private set; }

            /// <summary>
            /// Looked up again on every access from MotorID, so it follows the current DR610 value.
            /// It can be null for an ID the catalogue does not contain.
            /// </summary>
            protected Motor Motor
            {
                get { return Motor.Get(MotorID); }
            }

            /// <summary>
            /// Recomputes the range, recommended value and editability from DR610 and the
            /// configured drive type, then rebuilds ValueDetails.
            /// </summary>
            protected override void UpdateState()
            {
                // Returns without changes while _setting is unset, which is the case for any call
                // made before this class's constructor assigns it.
                if (_setting == null)
                {
                    return;
                }

                // The drive type is read before the motor branch even though only the catalogue
                // branch uses it.
                var driveTypeItem = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                DriveType driveType = DriveType.Get(driveTypeItem.Value);

                var dr610 = (IJetDataItem<int>) GetItem<int>("DR610");
                MotorID = dr610.Value;

                // ID 500 is handled as an external motor: the base range from UpdateMinMax is
                // restored and the value becomes freely editable.
                if (MotorID == 500)
                {
                    // external motor
                    IsExternalMotor = true;

                    UpdateMinMax();

                    RecommendedValue = default(T);
                }
                else
                {
                    // Holds MotionUtilities.Is400VDevice for the configured drive type, whatever
                    // the variable name suggests.
                    bool isLowVoltageDevice = MotionUtilities.Is400VDevice(driveType);
                    Motor motor = Motor;

                    // DR610 points to no catalogue entry, so the range collapses onto the current
                    // value, which freezes it.
                    if (motor == null)
                    {
                        MinValue = Value;
                        MaxValue = Value;

                        RecommendedValue = Value;
                    }
                    else
                    {
                        // Alternative data is used only when the motor has it and its
                        // DCLinkVoltage is 320 on a drive for which Is400VDevice is true, or 560
                        // on one for which it is false. For example, a 320 V motor on such a drive
                        // reads RatedCurrentAlt in DR613.
                        bool useAltSettings = motor.HasAlternativeSettings && ((isLowVoltageDevice && motor.DCLinkVoltage == 320) ||
                                                                               (!isLowVoltageDevice && motor.DCLinkVoltage == 560));

                        var setting = _setting(motor, useAltSettings);

                        // Min, max and recommended value all equal the catalogue value, so any
                        // other value fails validation.
                        MinValue = setting;
                        MaxValue = setting;

                        RecommendedValue = setting;
                    }

                    IsExternalMotor = false;
                }

                // UpdateValueDetails is virtual, so overrides in derived classes run here too.
                UpdateValueDetails();
            }

            /// <summary>
            /// Shows the motor default when a real catalogue motor is selected. IDs 0 and 500, or
            /// an unknown motor, fall back to the generic min/max/default text.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;

                if (motor != null && MotorID != 500 && MotorID != 0)
                {
                    ValueDetails = string.Format(VALUEDETAILS_TMPL, motor.ID, RecommendedValue, Unit);
                }
                else
                {
                    ValueDetails = GetMinMaxDefaultInfo();
                }
            }

            /// <summary>
            /// Raises a change notification for "CanEdit" only when the flag really flips, because
            /// CanEdit depends on it.
            /// </summary>
            private bool IsExternalMotor
            {
                get { return _isExternal; }
                set
                {
                    if (_isExternal != value)
                    {
                        _isExternal = value;

                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            public override bool CanEdit
            {
                // Both must hold: the motor is external and the base allows editing.
                get { return IsExternalMotor && base.CanEdit; }
                set { base.CanEdit = value; }
            }
        }

        #endregion

        #region DataItemVIRT_Drive_OSVersionInstalled

        /// <summary>
        /// Read-only item showing the drive OS version read from the drive. It is checked for a
        /// matching major.minor against the configured OS version.
        /// </summary>
        protected sealed class DataItemVIRT_Drive_OSVersionInstalled : JetDataItem<string>
        {
            /// <summary>
            /// Initialised to 0.0 but overwritten by the Version.TryParse in UpdateState, which
            /// sets it to null when the configured string does not parse.
            /// </summary>
            private Version _configuredVersion = new Version();
            /// <summary>
            /// Last version string read while connected. Nothing clears it on disconnect; the Value
            /// getter hides it instead.
            /// </summary>
            private string _osVersion = string.Empty;

            public DataItemVIRT_Drive_OSVersionInstalled(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// This item takes part in connection handling.
            /// </summary>
            protected override bool IsConnectable { get { return true; } }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);

                // Value depends on IsConnected, so a connection change alone must raise a value
                // change even if _osVersion did not change.
                NotifyValueChanged();
            }

            protected override void UpdateState()
            {
                var configuredVersion = GetItem<string>("VIRT.Config.Axis.OSVersion").Value;
                // A failed parse leaves _configuredVersion null, which turns off the check in
                // IsValidValue.
                Version.TryParse(configuredVersion, out _configuredVersion);

                // The drive registers are read only while connected; offline the cached string
                // stays as it is.
                if (ConnectionState == JetConnectionState.Connected)
                {
                    var tmp = _osVersion;

                    Version version = null;
                    try
                    {
                        var dr997 = GetItem<int>("DR997");
                        if (dr997.Value > 0)
                        {
                            int osVerNo = dr997.Value;

                            int osRevMajor = (osVerNo >> 24) & 0xFF;
                            int osRevMinor = (osVerNo >> 16) & 0xFF;
                            int osBuildMajor = (osVerNo >> 8) & 0xFF;
                            int osBuildMinor = osVerNo & 0xFF;

                            version = new Version(osRevMajor, osRevMinor, osBuildMajor, osBuildMinor);
                        }
                        else
                        {
                            var dr199 = GetItem<int>("DR199");     // rev.  <major><minor> as digits)
                            var dr999 = GetItem<int>("DR999");     // build <major><minor> as Counter

                            var revMajor = dr199.Value / 100;
                            var revMinor = dr199.Value % 100;
                            var buildMajor = dr999.Value / 1000;
                            var buildMinor = dr999.Value % 1000;

                            version = new Version(revMajor, revMinor, buildMajor, buildMinor);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any failure version stays null, so the displayed string becomes empty
                        // and the error goes to the trace log.
                        Trace.TraceError("Failed to get installed drive OS version. {0}", ex.StackTrace);
                    }

                    // ToString(4) always prints four components, matching the format of the OEM
                    // item.
                    _osVersion = version == null ? string.Empty : version.ToString(4);

                    // Listeners are notified only when the text actually changed.
                    if (!Equals(tmp, _osVersion))
                    {
                        NotifyValueChanged();
                    }
                }
            }

            public override string Value
            {
                get
                {
                    // Offline the item shows empty text even though _osVersion may still hold the
                    // last version read.
                    if (!IsConnected)
                    {
                        return string.Empty;
                    }

                    return _osVersion;
                }
                set { Equals(Value, value); }
            }

            public override bool IsValidValue(string s)
            {
                bool result = true;

                Version version;
                // An empty Value (offline) or an unparsable configured version skips the
                // comparison, so the result is true.
                if (_configuredVersion != null && Version.TryParse(Value, out version))
                {
                    result = _configuredVersion.ToString(2).Equals(version.ToString(2));
                }

                return result;
            }
        }

        #endregion

        #region DataItemVIRT_Drive_OEMVersion

        /// <summary>
        /// Read-only item holding the OEM firmware version. Its whole state is pushed in by the
        /// model's UpdateOemVersion through Set, not read from a register of its own.
        /// </summary>
        protected sealed class DataItemVIRT_Drive_OEMVersion : JetDataItem<string>
        {
            /// <summary>
            /// Display name. It starts as ItemInfo.Name and is rewritten by Set once the controller
            /// type is known.
            /// </summary>
            private string _name;
            private Version _reqVersion;
            private Version _oemVersion;
            private bool _isAvailable;
            /// <summary>
            /// Starts with no version and unavailable; Set changes both on the first connection
            /// event.
            /// </summary>
            public DataItemVIRT_Drive_OEMVersion(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                _name = ItemInfo.Name;
                _oemVersion = null;
                _isAvailable = false;
            }

            public override string Name
            {
                get
                {
                    return _name;
                }
            }

            /// <summary>
            /// Replaces the literal text "(OEM)" in the item name with the display name of the
            /// matching OEM controller entry. A null type, no match, or a name without "(OEM)"
            /// leaves the name as it is.
            /// </summary>
            private string GetNameLabel(ControllerType oemType)
            {
                string name = ItemInfo.Name;

                if (oemType != null)
                {
                    var firstOrDefault = ControllerType.OemControllers.FirstOrDefault(o => o.ControllerType.Equals(oemType));
                    if (firstOrDefault != null)
                        name = name.Replace("(OEM)", string.Format("({0})", firstOrDefault.DisplayName));
                }

                return name;
            }

            /// <summary>
            /// Updates the four parts of the item independently and raises one notification per
            /// part that changed. Equals is the static object.Equals, so two nulls count as equal
            /// and no notification is sent.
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
                    TargetInfo = _reqVersion == null ? null : string.Format("Min. Version: {0}", _reqVersion.ToString(4));
                }

                if (_isAvailable != isAvailable)
                {
                    _isAvailable = isAvailable;
                    NotifyPropertyChanged("IsAvailable");
                }

                // Recomputed on every call because the controller type can change while the
                // version values stay the same.
                var nameLabel = GetNameLabel(oemType);
                if (!Equals(_name, nameLabel))
                {
                    _name = nameLabel;
                    NotifyPropertyChanged("Name");
                }
            }

            public override bool IsAvailable
            {
                get { return _isAvailable; }
                // The setter ignores its value; availability only changes through Set.
                set { }
            }

            public override string Value
            {
                get
                {
                    if (_oemVersion != null)
                    {
                        return _oemVersion.ToString(4);
                    }

                    return string.Empty;
                }
                // The value cannot be written; it only changes through Set.
                set { }
            }

            public override bool IsValidValue(string s)
            {
                bool result = true;

                Version version;
                // No required version, or an empty Value because nothing was read, counts as
                // valid.
                if (_reqVersion != null && Version.TryParse(Value, out version))
                {
                    result = (version.CompareTo(_reqVersion) >= 0);
                }

                return result;
            }
        }

        #endregion

        #region DataItemVIRT_Axis_OperatingState

        /// <summary>
        /// Derives the operating state enum value from bits of the DR100 status word.
        /// </summary>
        protected sealed class DataItemVIRT_Axis_OperatingState : JetIntEnumDataItem
        {
            public DataItemVIRT_Axis_OperatingState(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr100 = (IJetDataItem<int>) GetItem<int>("DR100");

                // 2048 tests bit 11 and 2 tests bit 1. For example, DR100 = 2050 gives Stopping,
                // 2048 gives Disabled, and 2 or 0 gives Running.
                bool isQuickstopActive = (dr100.Value & 2048) > 0;
                bool isDisabled = (dr100.Value & 2) == 0;

                if (isQuickstopActive)
                {
                    if (isDisabled)
                    {
                        Value = (int) OperatingStates.Disabled;
                    }
                    else
                    {
                        Value = (int) OperatingStates.Stopping;
                    }
                }
                else
                {
                    // Bit 1 is only looked at when bit 11 is set; otherwise the state is always
                    // Running.
                    Value = (int) OperatingStates.Running;
                }
            }
        }

        #endregion

        #region DataItemVIRT_Drive_NominalCurrent

        /// <summary>
        /// Semi-virtual wrapper around DR618. Offline it shows the drive type's nominal current; it
        /// is linked to DR618 only where JM2xxRegisterInfo says DR618 exists.
        /// </summary>
        protected sealed class DataItemVIRT_Drive_NominalCurrent : SemiVirtualDataItem
        {
            private readonly JetDoubleDataItem dr618;

            public DataItemVIRT_Drive_NominalCurrent(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                // The offline value comes from the drive type table, the same source DataItemDR618
                // uses for its own offline value.
                double DR618 = DriveTypeX.Get(driveType.Value).DeviceNominalCurrent;
                OfflineValue = DR618;

                // The cast to JetDoubleDataItem throws if DR618 was created as another type.
                dr618 = (JetDoubleDataItem) GetItem<double>("DR618");

                // The limits are copied once at construction; later changes to DR618's limits do
                // not reach this item.
                MinValue = dr618.MinValue;
                MaxValue = dr618.MaxValue;

                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                var osVersion = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.OSVersion");

                Version version = NumberUtilities.ParseVersion(osVersion.Value);

                DriveType drvType = DriveType.Get(driveType.Value);

                // Availability is checked against the configured OS version, parsed by
                // NumberUtilities.ParseVersion.
                bool isAvailable = JM2xxRegisterInfo.IsAvailable("DR618", drvType, version);

                // Links the item to DR618, or passes null when the register does not exist for
                // this drive and OS version.
                SetItem(isAvailable ? dr618 : null);

                UpdateValueDetails();
            }

            /// <summary>
            /// Adds a second line with the last calculated value for the motor type, but only when
            /// a motor type has been calculated. Trim removes the trailing line break left by
            /// AppendLine.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                string descMotorType = MotionResources.Strings.GetString(3005);
                var motorType = GetItem<string>("VIRT.LastCalc.MotorType").Value;

                var sb = new StringBuilder();
                sb.AppendLine(GetMinMaxDefaultInfo());

                if (!string.IsNullOrEmpty(motorType))
                {
                    double value = GetItem<double>("VIRT.LastCalc.NominalCurrent").Value;

                    // "0.###" prints at most three decimals, for example 4.23456 as "4.235".
                    string item = string.Format("{0} {1:0.###} ({2})", descMotorType, value, motorType);

                    sb.AppendLine(item);
                }

                ValueDetails = sb.ToString().Trim();
            }
        }

        #endregion

        #region DataItemVIRT_Drive_OverloadFactor

        /// <summary>
        /// Same pattern as the nominal current wrapper, applied to DR619.
        /// </summary>
        protected sealed class DataItemVIRT_Drive_OverloadFactor : SemiVirtualDataItem
        {
            private readonly JetDoubleDataItem _dr619;

            public DataItemVIRT_Drive_OverloadFactor(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // Limits come from DR619 once, at construction.
                _dr619 = (JetDoubleDataItem) GetItem<double>("DR619");

                MinValue = _dr619.MinValue;
                MaxValue = _dr619.MaxValue;

                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                var osVersion = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.OSVersion");

                Version version = NumberUtilities.ParseVersion(osVersion.Value);

                DriveType drvType = DriveType.Get(driveType.Value);

                // The item is linked to DR619 only when the configured drive type and OS version
                // provide that register.
                bool isAvailable = JM2xxRegisterInfo.IsAvailable("DR619", drvType, version);

                SetItem(isAvailable
                            ? _dr619
                            : null);

                UpdateValueDetails();
            }

            /// <summary>
            /// Builds the same two-line details as the nominal current wrapper, using the last
            /// calculated overload factor.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                string descMotorType = MotionResources.Strings.GetString(3005);
                var motorType = GetItem<string>("VIRT.LastCalc.MotorType").Value;

                var sb = new StringBuilder();
                sb.AppendLine(GetMinMaxDefaultInfo());

                if (!string.IsNullOrEmpty(motorType))
                {
                    double value = GetItem<double>("VIRT.LastCalc.OverloadFactor").Value;

                    string item = string.Format("{0} {1:0.###} ({2})", descMotorType, value, motorType);

                    sb.AppendLine(item);
                }

                ValueDetails = sb.ToString().Trim();
            }
        }

        #endregion

        #region DataItemVIRT_JMAxis_TravelRange

        /// <summary>
        /// Computed travel range whose formula and label depend on the configured mechanism.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_TravelRange : JetDoubleDataItem
        {
            private string _name;

            public DataItemVIRT_JMAxis_TravelRange(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                // Starts with the base name; UpdateState replaces it with a mechanism-specific
                // resource string.
                _name = base.Name;

                UpdateState();
            }

            public override string Name
            {
                get
                {
                    return _name;
                }
            }

            /// <summary>
            /// Notifies only on a real change, so recomputing with the same mechanism raises no
            /// event.
            /// </summary>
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
                var dr182 = (IJetDataItem<double>) GetItem<double>("DR182");
                var dr183 = (IJetDataItem<double>) GetItem<double>("DR183");                // PositionMin

                var dr193 = (IJetDataItem<double>) GetItem<double>("DR193");                // Travelling distance
                var mechanism = (IJetDataItem<int>) GetItem<int>("VIRT.Config.Axis.Mechanism");   // Mechanism

                // Linear: the value is the difference DR182 − DR183. For example, 1200 − 200 gives
                // 1000, and TargetInfo names both items.
                if (mechanism.Value == (int) MechanismType.Linear)
                {
                    Value = (dr182.Value - dr183.Value);
                    TargetInfo = string.Format("'{0}' - '{1}'", dr182.Name, dr183.Name);
                    SetName(MotionResources.Strings.GetString(7016));
                }
                else if (mechanism.Value == (int) MechanismType.Rotary)
                {
                    // Rotary: offline the same difference is used, while online the drive's own
                    // DR193 value is taken.
                    if (ConnectionState == JetConnectionState.Disconnected)
                    {
                        Value = (dr182.Value - dr183.Value);
                    }
                    else
                    {
                        Value = dr193.Value;
                    }
                    // Any other mechanism value leaves Value, TargetInfo and Name unchanged.
                    TargetInfo = dr193.TargetInfo;
                    SetName(MotionResources.Strings.GetString(7006));
                }
            }
        }

        #endregion

        #region DataItemVIRT_JMAxis_OverloadFactorSpeed

        /// <summary>
        /// Read-only percentage: DR118 relative to DR615.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_OverloadFactorSpeed : JetDoubleDataItem
        {
            public DataItemVIRT_JMAxis_OverloadFactorSpeed(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var nominalSpeed = (IJetDataItem<int>) GetItem<int>("DR118");          // Max axis speed
                var motorMaximumSpeed = (IJetDataItem<double>) GetItem<double>("DR615");

                // For example, DR118 = 3000 and DR615 = 6000 give 50. A DR615 of zero or below
                // gives 0 rather than a division by zero.
                Value = (motorMaximumSpeed.Value <= 0) ? 0 : ((100.0 * nominalSpeed.Value)/motorMaximumSpeed.Value);
            }

            protected override bool IsConnectable { get { return true; } }

            public override bool CanEdit { get { return false; } set { } }
        }

        #endregion

        #region DataItemVIRT_JMAxis_RequiredMotorSpeed

        /// <summary>
        /// Read-only motor speed derived from the maximum axis speed DR184 and the gearbox ratio
        /// DR194/DR195.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_RequiredMotorSpeed : JetDoubleDataItem
        {
            public DataItemVIRT_JMAxis_RequiredMotorSpeed(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                MechanismType mechanismType = (MechanismType) GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
                var dr184 = (IJetDataItem<double>) GetItem<double>("DR184");

                var dr194 = (IJetDataItem<double>) GetItem<double>("DR194");
                var dr195 = (IJetDataItem<double>) GetItem<double>("DR195");
                var dr196 = (IJetDataItem<double>) GetItem<double>("DR196");        // axis ratio

                bool isLinear = mechanismType == MechanismType.Linear;

                // This is a double division, so DR195 = 0 gives Infinity or NaN rather than an
                // exception.
                double distGearBox = dr194.Value / dr195.Value;

				// speed:   isLinear: [mm/s]    => [rpm]
				//          isRotary: [unit/s]  => [rpm]

                double maximumMotorSpeed = isLinear ? ((dr184.Value * distGearBox) / dr196.Value) * 60.0 : ((dr184.Value * distGearBox) / 6.0);

                // Linear example: DR184 = 500, DR194/DR195 = 3/1, DR196 = 10 gives 500 × 3 / 10 ×
                // 60 = 9000. Rotary example: DR184 = 360 with ratio 1 gives 360 / 6 = 60.
                Value = maximumMotorSpeed;
            }

            protected override bool IsConnectable { get { return true; } }

            public override bool CanEdit { get { return false; } set { } }
        }

        #endregion

        #region DataItemVIRT_JMAxis_RequiredMotorTorque

        /// <summary>
        /// Read-only torque estimate from the mass or inertia DR180, the gearbox ratio, the
        /// acceleration overload factor DR628 and, for linear axes, DR196.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_RequiredMotorTorque : JetDoubleDataItem
        {
            public DataItemVIRT_JMAxis_RequiredMotorTorque(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                MechanismType mechanismType = (MechanismType) GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
                var accelerationUnitName = GetItem<string>("VIRT.Config.Unit.Acceleration").Value;
                var positionUnitName = GetItem<string>("VIRT.Config.Unit.Position").Value;

                var dr180 = (IJetDataItem<double>) GetItem<double>("DR180");        // Mass or Intertia to move
                var dr196 = (IJetDataItem<double>) GetItem<double>("DR196");
                var dr195 = (IJetDataItem<double>) GetItem<double>("DR195");
                var dr194 = (IJetDataItem<double>) GetItem<double>("DR194");
                var dr628 = (IJetDataItem<double>) GetItem<double>("DR628");        // AccelerationOverloadFactor

                var isLinear = mechanismType == MechanismType.Linear;
                double result = 0;
                // The ratio here is DR194/DR195, the same gearbox factor used for speed.
                double ratio = (dr194.Value / dr195.Value);

                if (isLinear)
                {
                    // Linear axes convert the configured acceleration and position units before
                    // dividing one factor by the other.
                    double factorAccel = Units.GetScalingFactorToMMS2(accelerationUnitName);
                    double factorPos = Units.GetScalingFactorToMM(positionUnitName);

                    // Required torque on motor side = (AccelerationMovement[mm/s²] / ConversionFactor[mm/rev]) * 2*Pi * Mass[kg] * OverloadFactorAcceleration
                    double factor = factorAccel / factorPos;
                    // Example with both unit factors at 1: DR180 = 10, ratio 1, DR196 = 10, DR628
                    // = 1 gives 2π × 10 / 10 ≈ 6.283.
                    result = factor * (2 * Math.PI * dr180.Value * ratio / dr196.Value) * dr628.Value;
                }
                else
                {
                    // Required torque on motor side = AccelerationMovement[°/s²] * Intertia[kg*m²] * OverloadFactorAcceleration
                    double factor = Units.GetScalingFactorToDegS2(accelerationUnitName);
                    // Rotary axes use only the acceleration unit factor; DR196 is not used.
                    result = factor * dr180.Value * ratio * dr628.Value;
                }
                // Both branches are divided by 10000, so the linear example above becomes about
                // 0.000628.
                Value = result / 10000.0;
            }

            protected override bool IsConnectable { get { return true; } }

            public override bool CanEdit { get { return false; } set { } }
        }

        #endregion

        #region DataItemVIRT_JMAxis_MotorMaxTorque

        /// <summary>
        /// Read-only product of VIRT.JMAxis.MotorRatedTorque and DR619, whatever the local variable
        /// names say.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_MotorMaxTorque : JetDoubleDataItem
        {
            public DataItemVIRT_JMAxis_MotorMaxTorque(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr619 = (IJetDataItem<double>) GetItem<double>("VIRT.JMAxis.MotorRatedTorque");
                var dr618 = (IJetDataItem<double>) GetItem<double>("DR619");
                // For example, a rated torque of 2.5 and a DR619 value of 3 give 7.5.
                Value = dr619.Value*dr618.Value;
            }

            protected override bool IsConnectable { get { return true; } }

            public override bool CanEdit { get { return false; } set { } }
        }

        #endregion

        #region DataItemVIRT_JMAxis_MotorRatedTorque

        /// <summary>
        /// The motor's RatedTorque from the catalogue, with the alternative-voltage flag ignored.
        /// Unlike other motor settings it can never be edited, even for an external motor.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_MotorRatedTorque : MotorSettingBase<double>
        {
            public DataItemVIRT_JMAxis_MotorRatedTorque(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.RatedTorque)
            {
            }

            protected override bool IsConnectable { get { return true; } }

            public override bool CanEdit { get { return false; } set { } }
        }

        #endregion

        #region DataItemVIRT_JMAxis_AxisError

        /// <summary>
        /// Maps two status bits to the options "Red", "Yellow" and "NoError" of the item's enum.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_AxisError : JetIntEnumDataItem
        {
            /// <summary>
            /// Unlike most items here, the constructor does not call UpdateState.
            /// </summary>
            public DataItemVIRT_JMAxis_AxisError(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                var status3 = (IJetDataItem<bool>) GetItem<bool>("DR100.19");  // AxisError - Red
                var status2 = (IJetDataItem<bool>) GetItem<bool>("DR100.18");  // AxisWarning - Yellow

                var enumItem = ItemInfo.ValueInfo.EnumItem;

                // DR100.19 takes priority, so with both bits set the result is "Red".
                if (status3.Value)
                {
                    Value = enumItem.GetOption("Red").Value;
                }
                else if (status2.Value)
                {
                    Value = enumItem.GetOption("Yellow").Value;
                }
                else
                {
                    Value = enumItem.GetOption("NoError").Value;
                }
            }
        }

        #endregion

        #region DataItemVIRT_JMAxis_IsRunning

        /// <summary>
        /// The value is computed on each read from DR100.1 and never stored.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_IsRunning : JetDataItem<bool>
        {
            public DataItemVIRT_JMAxis_IsRunning(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                // UpdateState only raises a change notification, so listeners read the new DR100.1
                // state.
                NotifyValueChanged();
            }

            public override bool Value
            {
                get
                {
                    var isMotionDependent = (IJetDataItem<bool>) GetItem<bool>("DR100.1");
                    // True when DR100.1 is clear.
                    return !isMotionDependent.Value;
                }

                set { }
            }

            protected override bool IsConnectable { get { return true; } }
        }

        #endregion

        #region DataItemVIRT_JMAxis_ReferenceRunStarted

        /// <summary>
        /// True only while DR101 holds the command value 9 and both DR100.0 and DR100.1 are clear.
        /// It is computed on each read.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_ReferenceRunStarted : JetDataItem<bool>
        {
            private const int CMD_START_REFERENCE_RUN = 9;

            public DataItemVIRT_JMAxis_ReferenceRunStarted(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                // Nothing is stored here; the notification makes readers call the getter again.
                NotifyValueChanged();
            }

            public override bool Value
            {
                get
                {
                    var isMotionDependant = (IJetDataItem<bool>) GetItem<bool>("DR100.0");
                    var isDeviceRunning = (IJetDataItem<bool>) GetItem<bool>("DR100.1");
                    var requestedCommand = (IJetDataItem<int>) GetItem<int>("DR101");

                    var isReferenceRunStarted = requestedCommand.Value == CMD_START_REFERENCE_RUN &&
                                                !isMotionDependant.Value &&
                                                !isDeviceRunning.Value;
                    return isReferenceRunStarted;
                }
                set { }
            }

            protected override bool IsConnectable { get { return true; } }
        }

        #endregion

        #region DataItemVIRT_JMAxis_RequiredNoOfMotorRevolutions

        /// <summary>
        /// Read-only number of motor revolutions needed for the full travel range, passed through
        /// the gearbox ratio.
        /// </summary>
        protected sealed class DataItemVIRT_JMAxis_RequiredNoOfMotorRevolutions : JetDoubleDataItem
        {
            public DataItemVIRT_JMAxis_RequiredNoOfMotorRevolutions(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                MechanismType mechanismType = (MechanismType) GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
                var travelRange = (IJetDataItem<double>) GetItem<double>("VIRT.JMAxis.TravelRange");  // PositionMax - PositionMin

                var dr194 = (IJetDataItem<double>) GetItem<double>("DR194");
                var dr195 = (IJetDataItem<double>) GetItem<double>("DR195");
                var dr196 = (IJetDataItem<double>) GetItem<double>("DR196");        // axis ratio

                bool isLinear = mechanismType == MechanismType.Linear;
                double value = 0;

                try
                {
                    double distGearBox = dr194.Value / dr195.Value;
                    // For example, a travel range of 1000 with DR194/DR195 = 3/1 gives 3000.
                    value = travelRange.Value * distGearBox;

                    if (isLinear)
                    {
                        // Linear: dividing by DR196 = 10 gives 300. A DR196 of zero or below gives
                        // 0.
                        value = dr196.Value > 0 ? (value / dr196.Value) : 0;      // rev
                    }
                    else
                    {
                        string unitName = GetItem<string>("VIRT.Config.Unit.Position").Value;
                        // Rotary: the value is scaled from the configured position unit to
                        // revolutions.
                        double factor = Units.GetScalingFactorToRev(unitName);

                        value *= factor;
                    }
                }
                catch
                {
                }

                Value = value;
            }

            public override bool CanEdit { get { return false; } set { } }
        }

        #endregion

        #region DataItemVIRT_Drive_MaxNoOfPresMotorRevs

        /// <summary>
        /// Read-only item whose value is always its DefaultValue; writes are ignored.
        /// </summary>
        protected sealed class DataItemVIRT_Drive_MaxNoOfPresMotorRevs : JetDataItem<int>
        {
            public DataItemVIRT_Drive_MaxNoOfPresMotorRevs(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(
                itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            public override int Value
            {
                get { return DefaultValue; }
                set { }
            }

            public override bool CanEdit { get { return false; } set { } }
        }

        #endregion

        #region DataItemVIRT_Drive_NominalDCLinkVoltage

        /// <summary>
        /// Enum of nominal DC-link voltages. Options and value follow the drive family, and the
        /// value is set to the first valid option.
        /// </summary>
        protected sealed class DataItemVIRT_Drive_NominalDCLinkVoltage : JetIntEnumDataItem
        {
            public DataItemVIRT_Drive_NominalDCLinkVoltage(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                DriveType drvType = DriveType.Get(driveType.Value);

                var options = GetNominalDCLinkVoltageOptions(drvType);
                ValidEnumOptions = options;
                // A drive type that matches no family gets no options and the value 0.
                Value = (options.Count > 0) ? options[0].Value : 0;
            }

            private static List<IJetEnumOption> GetNominalDCLinkVoltageOptions(DriveType driveType)
            {
                var result = new List<IJetEnumOption>();
                IJetEnumItem enumItem = ZenriLixEnums.Get().GetEnumItem("NominalDCLinkVoltages");

                // Drives for which IsJetMove1xx is true offer 24 and 48, so the value becomes 24.
                if (driveType.IsJetMove1xx)
                {
                    result.Add(enumItem.GetOption(24));
                    result.Add(enumItem.GetOption(48));
                }
                else if (driveType.IsJetMove2xx)
                {
                    // For IsJetMove2xx and for IsEthetCAT drives the single option is 560 when
                    // Is400VDevice is true and 325 otherwise.
                    var busVoltage = MotionUtilities.Is400VDevice(driveType) ? 560 : 325;
                    result.Add(enumItem.GetOption(busVoltage));
                }
                else if (driveType.IsEthetCAT)
                {
                    var busVoltage = MotionUtilities.Is400VDevice(driveType) ? 560 : 325;
                    result.Add(enumItem.GetOption(busVoltage));
                }

                return result;
            }
        }
        #endregion

        #region DataItemDR103

        /// <summary>
        /// Upper limit taken from DR184.
        /// </summary>
        protected sealed class DataItemDR103 : JetDoubleDataItem
        {
            public DataItemDR103(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr184 = (IJetDataItem<double>) GetItem<double>("DR184");

                MaxValue = dr184.Value;
            }
        }

        #endregion

        #region DataItemDR105

        /// <summary>
        /// Upper limit taken from DR180.
        /// </summary>
        protected sealed class DataItemDR105 : JetDoubleDataItem
        {
            public DataItemDR105(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr180 = (IJetDataItem<double>) GetItem<double>("DR180");

                MaxValue = dr180.Value;
            }
        }

        #endregion

        #region DataItemDR106

        /// <summary>
        /// Upper limit taken from DR180, the same as DR105.
        /// </summary>
        protected sealed class DataItemDR106 : JetDoubleDataItem
        {
            public DataItemDR106(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr180 = (IJetDataItem<double>) GetItem<double>("DR180");

                MaxValue = dr180.Value;
            }
        }

        #endregion

        #region DataItemDR111

        /// <summary>
        /// Symmetric range of ±DR118. It is editable only when DR572 selects mode 2.
        /// </summary>
        protected sealed class DataItemDR111 : JetIntDataItem
        {
            private bool _isSpeedControlMode;

            public DataItemDR111(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var maxSpeed = (IJetDataItem<int>) GetItem<int>("DR118");
                var dr572 = (IJetDataItem<int>) GetItem<int>("DR572");

                // For example, DR118 = 3000 gives the range −3000 to 3000.
                MinValue = -maxSpeed.Value;
                MaxValue = maxSpeed.Value;

                // The mode is the last two decimal digits of DR572. For example, 102 and 2 both
                // give mode 2.
                IsSpeedControlMode = (dr572.Value%100) == 2;
            }

            private bool IsSpeedControlMode
            {
                get { return _isSpeedControlMode; }
                set
                {
                    if (_isSpeedControlMode != value)
                    {
                        _isSpeedControlMode = value;

                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            public override bool CanEdit
            {
                get { return IsSpeedControlMode && base.CanEdit; }
                set { base.CanEdit = value; }
            }
        }

        #endregion

        #region DataItemDR114

        /// <summary>
        /// Lower limit taken from DR115. The details text is written only when the value is below
        /// it and is left unchanged otherwise.
        /// </summary>
        protected sealed class DataItemDR114 : JetDoubleDataItem
        {
            public DataItemDR114(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr114 = (IJetDataItem<double>) GetItem<double>("DR115");

                MinValue = dr114.Value;

                if (Value < MinValue)
                {
                    ValueDetails = string.Format("'{0}' >= '{1}'", Name, dr114.Name);
                }
            }
        }

        #endregion

        #region DataItemDR115

        /// <summary>
        /// Plain numeric item; it exists so that DR115 gets this type.
        /// </summary>
        protected sealed class DataItemDR115 : JetDoubleDataItem
        {
            public DataItemDR115(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        #endregion

        #region DataItemDR116

        /// <summary>
        /// Commutation offset from the motor catalogue. For catalogue motors the range is widened
        /// to ±5 instead of being pinned to the catalogue value.
        /// </summary>
        protected sealed class DataItemDR116 : MotorSettingBase<double>
        {
            private const string MIN_MAX_TPLT = "min: {0}, max: {1}";

            public DataItemDR116(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.CommutationOffset)
            {
            }

            protected override void UpdateState()
            {
                // The base sets min = max = catalogue value, which the lines below then override.
                base.UpdateState();

                // Motor ID 500 keeps the base range restored by UpdateMinMax.
                if (MotorID != 500)
                {
                    MinValue = -5.0;
                    MaxValue = 5.0;
                }

                // Called again after the range change: the base already built details from its
                // pinned range, and this rebuild shows ±5.
                UpdateValueDetails();
            }

            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;

                if (motor != null && MotorID != 500 && MotorID != 0)
                {
                    // Unbounded limits, equal to double.MinValue or double.MaxValue, are printed
                    // as "-". For example, the text is "min: -5, max: 5".
                    var details = string.Format(MIN_MAX_TPLT,
                                                (MinValue == double.MinValue) ? "-" : Convert.ToString(MinValue),
                                                (MaxValue == double.MaxValue) ? "-" : Convert.ToString(MaxValue));

                    var info = new StringBuilder();
                    info.AppendLine(details);
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL, motor.ID, RecommendedValue, Unit));
                    ValueDetails = info.ToString();
                }
                else
                {
                    ValueDetails = GetMinMaxDefaultInfo();
                }
            }
        }

        #endregion

        #region DataItemDR117

        /// <summary>
        /// Encoder resolution item. Its unit, visibility and editability follow the encoder type in
        /// DR577, and it wraps its item info so the item can also be reported read-only.
        /// </summary>
        protected sealed class DataItemDR117 : JetIntDataItem
        {
            private bool _encResolutionEditable;

            /// <summary>
            /// Mirrors the encoder type's IsResolutionVisible and is used by IsAvailable.
            /// </summary>
            private bool _encResolutionVisible;

            /// <summary>
            /// The same object as ItemInfo, kept with its concrete type so HideValue can be
            /// toggled.
            /// </summary>
            private readonly JetDataItemInfoDR117 _infoDr177;

            /// <summary>
            /// The wrapper is created before the base constructor runs. The field assignment and
            /// both updates run only after it, so the field is unset during the base constructor.
            /// </summary>
            public DataItemDR117(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, new JetDataItemInfoDR117(dataItemInfo))
            {
                _infoDr177 = (JetDataItemInfoDR117) ItemInfo;
                UpdateState();
                UpdateReadOnlyState();

                // DR577 changes re-run only the read-only check here. Unit and flags are refreshed
                // when UpdateState runs.
                var dr177 = GetItem<int>("DR577");
                dr177
                    .ValueChanged +=
                    delegate
                        {
                            UpdateReadOnlyState();
                        };

            }

            /// <summary>
            /// Forwards every property to the base info, except that it can force read-only, turns
            /// off oscilloscope use and reports no group and no bit items.
            /// </summary>
            private class JetDataItemInfoDR117 : IJetDerivedDataItemInfo
            {
                private readonly IJetDataItemInfo _baseInfo;

                public JetDataItemInfoDR117(IJetDataItemInfo baseInfo)
                {
                    _baseInfo = baseInfo;
                    HideValue = false;
                }

                public bool HideValue { get; set; }

                #region Implementation of IJetDerivedDataItemInfo

                public IJetDataItemInfo BaseItem { get { return _baseInfo; } }

                #endregion

                #region Overrides of IJetDataItemInfo

                public string ID
                {
                    get { return _baseInfo.ID; }
                }

                public string Type
                {
                    get { return _baseInfo.Type; }
                }

                public string Unit
                {
                    get { return _baseInfo.Unit; }
                }

                public string Name
                {
                    get { return _baseInfo.Name; }
                }

                public string SymbolicName
                {
                    get { return _baseInfo.SymbolicName; }
                }

                public bool IsReadOnly
                {
                    // Read-only when the base info says so or while HideValue is set.
                    get { return _baseInfo.IsReadOnly || HideValue; }
                }

                public bool Osci
                {
                    get { return false; /* disable oscilloscope usage */ }
                }

                public string Group
                {
                    get { return string.Empty; /* do not show oscilloscope link */ }
                }

                public IValueInfo ValueInfo
                {
                    get { return _baseInfo.ValueInfo; }
                }

                public IEnumerable<string> DependentUpon
                {
                    get { return _baseInfo.DependentUpon; }
                }

                public IEnumerable<IJetBitItemInfo> BitItemInfos
                {
                    // A new empty list on each call, so no bit items are exposed.
                    get { return new List<IJetBitItemInfo>(); }
                }

                #endregion
            }

            protected override void UpdateState()
            {
                var encoder = (IJetDataItem<int>) GetItem<int>("DR577");
                // The encoder type is looked up from the raw DR577 value.
                EncoderType type = EncoderType.Get(encoder.Value);

                Unit = type.ResolutionUnit;

                // Notifications are raised only on a real change of each flag.
                if (_encResolutionVisible != type.IsResolutionVisible)
                {
                    _encResolutionVisible = type.IsResolutionVisible;

                    NotifyPropertyChanged("IsAvailable");
                }

                if (_encResolutionEditable != type.IsResolutionEditable)
                {
                    _encResolutionEditable = type.IsResolutionEditable;

                    NotifyPropertyChanged("CanEdit");
                }
            }

            /// <summary>
            /// Sets HideValue when the encoder's resolution cannot be edited. It then raises
            /// notifications for Value and CanEdit and signals a configuration change, so views
            /// rebuild with the new read-only state.
            /// </summary>
            private void UpdateReadOnlyState()
            {
                var encoder = (IJetDataItem<int>) GetItem<int>("DR577");
                EncoderType type = EncoderType.Get(encoder.Value);

                if (_infoDr177.HideValue != (!type.IsResolutionEditable))
                {
                    _infoDr177.HideValue = !type.IsResolutionEditable;

                    NotifyPropertyChanged("Value");
                    NotifyPropertyChanged("CanEdit");

                    OnConfigurationChanged(null, null);
                }
            }

            public override bool CanEdit
            {
                // Needs both the base permission and an encoder type whose resolution can be
                // edited.
                get { return base.CanEdit && _encResolutionEditable; }
                set { base.CanEdit = value; }
            }

            public override bool IsAvailable
            {
                // Visible only when the base allows it and the encoder type shows a resolution.
                get { return base.IsAvailable && _encResolutionVisible; }
                set { base.IsAvailable = value; }
            }
        }

        #endregion

        #region DataItemDR118

        /// <summary>
        /// Numeric item whose only derived state is the details text.
        /// </summary>
        protected sealed class DataItemDR118 : JetNumericDataItem<int>
        {
            public DataItemDR118(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateValueDetails();
            }

            protected override void UpdateValueDetails()
            {
                string descMotorType = MotionResources.Strings.GetString(3005);
                var motorType = GetItem<string>("VIRT.LastCalc.MotorType").Value;

                var sb = new StringBuilder();
                sb.AppendLine(GetMinMaxDefaultInfo());

                if (!string.IsNullOrEmpty(motorType))
                {
                    int maximumMotorSpeed = GetItem<int>("VIRT.LastCalc.MaximumMotorSpeed").Value;

                    // The speed is printed as an integer without a format string, next to the
                    // motor type in parentheses.
                    string item = string.Format("{0} {1} ({2})", descMotorType, maximumMotorSpeed, motorType);

                    sb.AppendLine(item);
                }

                ValueDetails = sb.ToString().Trim();
            }
        }
        #endregion

        #region DataItemDR123

        /// <summary>
        /// Pole pair count taken from the motor catalogue.
        /// </summary>
        protected sealed class DataItemDR123 : MotorSettingBase<int>
        {
            public DataItemDR123(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.PolePairs)
            {
            }
        }

        #endregion

        #region DataItemDR124

        /// <summary>
        /// Upper limit SpeedKpMax from the drive type's limits table.
        /// </summary>
        protected sealed class DataItemDR124 : JetDoubleDataItem
        {
            public DataItemDR124(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);

                MaxValue = drvType.Limits.SpeedKpMax;

                UpdateValueDetails();
            }

            protected override void UpdateValueDetails()
            {
                string descMotorType = MotionResources.Strings.GetString(3005);
                int motorId = GetItem<int>("DR610").Value;
                var motorType = GetItem<string>("VIRT.LastCalc.MotorType").Value;

                var sb = new StringBuilder();
                sb.AppendLine(GetMinMaxDefaultInfo());

                // Unlike the similar items, the motor line is left out for motor IDs 0 and 500
                // even when a motor type has been calculated.
                if (!string.IsNullOrEmpty(motorType) && (motorId != 0) && (motorId != 500))
                {
                    double value = GetItem<double>("VIRT.LastCalc.SpeedControllerKp").Value;

                    string item = string.Format("{0} {1:0.###} ({2})", descMotorType, value, motorType);

                    sb.AppendLine(item);
                }

                ValueDetails = sb.ToString().Trim();
            }
        }

        #endregion

        #region DataItemDR125

        /// <summary>
        /// Symmetric range bounded by the smaller of DR127 and DR502. It is editable only when
        /// DR572 selects mode 1.
        /// </summary>
        protected sealed class DataItemDR125 : JetDoubleDataItem
        {
            private bool _isCurrentControlMode;

            public DataItemDR125(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr127 = (IJetDataItem<double>) GetItem<double>("DR127"); // max current limit
                var dr502 = (IJetDataItem<double>) GetItem<double>("DR502"); // max current value
                var dr572 = (IJetDataItem<int>) GetItem<int>("DR572");

                // For example, DR127 = 8 and DR502 = 10 give the range −8 to 8.
                double max = Math.Min(dr127.Value, dr502.Value);

                MinValue = -max;
                MaxValue = max;

                // Offline the stored value is clamped into the new range, so 9 becomes 8 and −12
                // becomes −8. Online values are not touched.
                if (ConnectionState == JetConnectionState.Disconnected)
                {
                    OfflineValue = Math.Max(OfflineValue, MinValue);
                    OfflineValue = Math.Min(OfflineValue, MaxValue);
                }

                // Mode 1 is tested on the last two decimal digits of DR572.
                IsCurrentControlMode = (dr572.Value%100) == 1;
            }

            private bool IsCurrentControlMode
            {
                get { return _isCurrentControlMode; }
                set
                {
                    if (_isCurrentControlMode != value)
                    {
                        _isCurrentControlMode = value;

                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            public override bool CanEdit
            {
                get { return IsCurrentControlMode && base.CanEdit; }
                set { base.CanEdit = value; }
            }
        }

        #endregion

        #region DataItemDR126

        /// <summary>
        /// Range SpeedTnMin to SpeedTnMax from the drive type's limits table.
        /// </summary>
        protected sealed class DataItemDR126 : JetDoubleDataItem
        {
            public DataItemDR126(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);

                MaxValue = drvType.Limits.SpeedTnMax;
                MinValue = drvType.Limits.SpeedTnMin;
            }
        }

        #endregion

        #region DataItemDR127

        /// <summary>
        /// Upper limit DR502, with a default of twice DR501 capped at that limit.
        /// </summary>
        protected sealed class DataItemDR127 : JetDoubleDataItem
        {
            public DataItemDR127(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
                // Runs after UpdateState, so a freshly created item starts offline at the maximum.
                OfflineValue = MaxValue;
            }

            protected override void UpdateState()
            {
                var dr502 = (IJetDataItem<double>) GetItem<double>("DR502");
                var dr501 = (IJetDataItem<double>) GetItem<double>("DR501");

                MaxValue = dr502.Value;
                // For example, DR502 = 10 and DR501 = 3 give a default of 6, while DR501 = 6 gives
                // the cap of 10.
                DefaultValue = Math.Min(MaxValue, 2 * dr501.Value);

                if (ConnectionState == JetConnectionState.Disconnected)
                {
                    // Offline only lowers a value above the new maximum; nothing enforces a lower
                    // bound here.
                    OfflineValue = Math.Min(OfflineValue, MaxValue);
                }

                UpdateValueDetails();
            }

            protected override void UpdateValueDetails()
            {
                string descMotorType = MotionResources.Strings.GetString(3005);
                var motorType = GetItem<string>("VIRT.LastCalc.MotorType").Value;

                var sb = new StringBuilder();
                sb.AppendLine(GetMinMaxDefaultInfo());

                if (!string.IsNullOrEmpty(motorType))
                {
                    double value = GetItem<double>("VIRT.LastCalc.CurrentLimitation").Value;

                    string item = string.Format("{0} {1:0.###} ({2})", descMotorType, value, motorType);

                    sb.AppendLine(item);
                }

                ValueDetails = sb.ToString().Trim();
            }
        }

        #endregion

        #region DataItemDR130

        /// <summary>
        /// Editable only when DR572 selects mode 3.
        /// </summary>
        protected sealed class DataItemDR130 : JetDoubleDataItem
        {
            private bool _isPositionControlMode;

            public DataItemDR130(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr572 = (IJetDataItem<int>) GetItem<int>("DR572");

                IsPositionControlMode = (dr572.Value%100) == 3;
            }

            private bool IsPositionControlMode
            {
                get { return _isPositionControlMode; }
                set
                {
                    if (_isPositionControlMode != value)
                    {
                        _isPositionControlMode = value;

                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            public override bool CanEdit
            {
                get { return IsPositionControlMode && base.CanEdit; }
                set { base.CanEdit = value; }
            }
        }

        #endregion

        #region DataItemDR132

        /// <summary>
        /// Lower limit taken from DR183.
        /// </summary>
        protected sealed class DataItemDR132 : JetDoubleDataItem
        {
            public DataItemDR132(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr183 = (IJetDataItem<double>) GetItem<double>("DR183");

                MinValue = dr183.Value;

                if (Value < MinValue)
                {
                    ValueDetails = string.Format("'{0}' >= '{1}'", Name, dr183.Name);
                }
            }
        }

        #endregion

        #region DataItemDR133

        /// <summary>
        /// Kept between DR132 and DR182.
        /// </summary>
        protected sealed class DataItemDR133 : JetDoubleDataItem
        {
            public DataItemDR133(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr132 = (IJetDataItem<double>) GetItem<double>("DR132");

                MinValue = dr132.Value;

                if (Value < MinValue)
                {
                    ValueDetails = string.Format("'{0}' >= '{1}'", Name, dr132.Name);
                }

                var dr182 = (IJetDataItem<double>) GetItem<double>("DR182");

                MaxValue = dr182.Value;

                // When both checks fail, this message replaces the one written by the lower bound
                // check.
                if (Value > MaxValue)
                {
                    ValueDetails = string.Format("'{0}' <= '{1}'", Name, dr182.Name);
                }
            }
        }

        #endregion

        #region DataItemDR164

        /// <summary>
        /// Available only while DR165 is below 3.
        /// </summary>
        protected sealed class DataItemDR164 : JetDoubleDataItem
        {
            public DataItemDR164(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr165 = (IJetDataItem<int>) GetItem<int>("DR165");

                base.IsAvailable = (dr165.Value < 3);
            }

            public override bool IsAvailable
            {
                get { return base.IsAvailable; }
                // External writes to IsAvailable are ignored; only UpdateState sets it, through
                // base.IsAvailable.
                set { }
            }
        }

        #endregion

        #region DataItemDR165

        /// <summary>
        /// Enum whose valid options depend on DR161 and, for DR161 = 3, on the drive OS version.
        /// </summary>
        protected sealed class DataItemDR165 : JetIntEnumDataItem
        {
            public DataItemDR165(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                _validOptions = new List<IJetEnumOption>();

                // Starts with every option of the enum; UpdateState then narrows the list.
                _validOptions = base.ItemInfo.ValueInfo.EnumItem.Options;

                UpdateState();
            }

            private IEnumerable<IJetEnumOption> _validOptions;

            /// <summary>
            /// The options are refreshed before the base reacts, because the OS version check
            /// switches between installed and configured version with the connection state.
            /// </summary>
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
                IEnumerable<IJetEnumOption> options = ItemInfo.ValueInfo.EnumItem.Options;

                _validOptions = new List<IJetEnumOption>();

                var refMode = (IJetDataItem<int>) GetItem<int>("DR161");// reference mode

                // DR161 = 0 allows only option 1; 1 or 2 allow options 1 and 2; 3 allows all
                // options when supported, else 1 and 2; any other value allows only option 3.
                switch (refMode.Value)
                {
                    case 0:
                        _validOptions = options.Where(e => e.Value == 1).ToList();
                        break;

                    case 1:
                    case 2:
                        _validOptions = options.Where(e => e.Value == 1 || e.Value == 2).ToList();
                        break;

                    case 3:
                        _validOptions = IsOnePhaseReferencingSupported() ? options : options.Where(e => e.Value == 1 || e.Value == 2).ToList();
                        break;

                    default:
                        _validOptions = options.Where(e => e.Value == 3).ToList();
                        break;
                }

                ValidEnumOptions = _validOptions;
            }

            /// <summary>
            /// Only members of the last computed option list are valid; the value 3 fails, for
            /// example, while DR161 is 1.
            /// </summary>
            public override bool IsValidValue(int value)
            {
                var result = _validOptions.Where(e => e.Value == value);

                return result.Any();
            }

            private bool IsOnePhaseReferencingSupported()
            {
                bool isOnline = (ConnectionState == JetConnectionState.Connected);
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                // Online the installed version item is used, offline the configured version.
                var osVersion = (IJetDataItem<string>) GetItem<string>(isOnline ? "VIRT.Drive.OSVersionInstalled" : "VIRT.Config.Axis.OSVersion");

                Version version = new Version();
                // TryParse sets version to null when parsing fails, for example on the empty
                // installed version, and the method then returns false.
                Version.TryParse(osVersion.Value, out version);

                DriveType drvType = DriveType.Get(driveType.Value);
                var refTables24 = drvType.IsJetMove203D ? new Version(1, 0) : new Version(2, 4);

                return (version != null && version.CompareTo(refTables24) >= 0);
            }
        }

        #endregion

        #region DataItemDR182

        /// <summary>
        /// Lower limit taken from DR183.
        /// </summary>
        protected sealed class DataItemDR182 : JetDoubleDataItem
        {
            public DataItemDR182(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr183 = (IJetDataItem<double>) GetItem<double>("DR183");

                MinValue = dr183.Value;

                if (Value < MinValue)
                {
                    ValueDetails = string.Format("'{0}' >= '{1}'", Name, dr183.Name);
                }
            }
        }

        #endregion

        #region DataItemDR193

        /// <summary>
        /// Available for rotary mechanisms or any modulo type other than None.
        /// </summary>
        protected sealed class DataItemDR193 : JetDoubleDataItem
        {
            public DataItemDR193(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                MechanismType mechanismType = (MechanismType) GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
                ModuloType moduloType = (ModuloType) GetItem<int>("VIRT.Config.Axis.ModuloType").Value;

                bool isRotary = mechanismType == MechanismType.Rotary;
                bool isModulo = !(moduloType == ModuloType.None);

                base.IsAvailable = isRotary || isModulo;
            }

            public override bool IsAvailable
            {
                get { return base.IsAvailable; }
                // External writes are ignored; only UpdateState changes availability.
                set { }
            }
        }

        #endregion

        #region DataItemDR196

        /// <summary>
        /// Available only for linear mechanisms.
        /// </summary>
        protected sealed class DataItemDR196 : JetDoubleDataItem
        {
            public DataItemDR196(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                MechanismType mechanismType = (MechanismType) GetItem<int>("VIRT.Config.Axis.Mechanism").Value;

                bool isLinear = mechanismType == MechanismType.Linear;

                base.IsAvailable = isLinear;
            }

            public override bool IsAvailable
            {
                get { return base.IsAvailable; }
                set { }
            }
        }

        #endregion

        #region DataItemDR227

        /// <summary>
        /// UpdateState is overridden with an empty body, so this item derives no state.
        /// </summary>
        protected sealed class DataItemDR227 : JetIntDataItem
        {
            public DataItemDR227(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
            }
        }

        #endregion

        #region DataItemDR228

        /// <summary>
        /// Modulation type enum. The options follow the drive family and editing is allowed only
        /// where IsJetMove2xx is true.
        /// </summary>
        protected sealed class DataItemDR228 : JetIntEnumDataItem
        {
            private bool _isEditingAllowed;

            public DataItemDR228(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = GetItem<string>("VIRT.Config.Axis.DriveType");

                DriveType drvType = DriveType.Get(driveType.Value);

                var options = GetOptions(drvType);

                ValidEnumOptions = options;

                IsEditingAllowed = drvType.IsJetMove2xx; // option can only be set to <Short> on JetMove2xx devices
            }

            /// <summary>
            /// IsJetMove1xx drives get only option 1, IsJetMove2xx drives get every option, and any
            /// other drive gets an empty list.
            /// </summary>
            private static IEnumerable<IJetEnumOption> GetOptions(DriveType driveType)
            {
                var result = new List<IJetEnumOption>();
                IJetEnumItem enumItem = ZenriLixEnums.Get().GetEnumItem("ModulationTypes");

                if (driveType.IsJetMove1xx)
                {
                    result.Add(enumItem.GetOption(1));
                }
                else if (driveType.IsJetMove2xx)
                {
                    result.AddRange(enumItem.Options);
                }

                return result;
            }

            private bool IsEditingAllowed
            {
                get { return _isEditingAllowed; }
                set
                {
                    if (_isEditingAllowed != value)
                    {
                        _isEditingAllowed = value;

                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            public override bool CanEdit
            {
                get { return IsEditingAllowed && base.CanEdit; }
                set { base.CanEdit = value; }
            }
        }
        #endregion

        #region DataItemDR229

        /// <summary>
        /// Upper limit DR118. Editing is allowed only where IsJetMove2xx is true.
        /// </summary>
        protected sealed class DataItemDR229 : JetDoubleDataItem
        {
            private bool _isEditingAllowed;

            public DataItemDR229(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                var ovpf = (IJetDataItem<int>) GetItem<int>("DR118");        // DR118 = maxSpeed

                DriveType drvType = DriveType.Get(driveType.Value);

                MaxValue = ovpf.Value;

                IsEditingAllowed = drvType.IsJetMove2xx;
            }

            private bool IsEditingAllowed
            {
                get { return _isEditingAllowed; }
                set
                {
                    if (_isEditingAllowed != value)
                    {
                        _isEditingAllowed = value;

                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            public override bool CanEdit
            {
                get { return IsEditingAllowed && base.CanEdit; }
                set { base.CanEdit = value; }
            }
        }
        #endregion

        #region DataItemDR500

        /// <summary>
        /// Offline value taken from the drive type's device voltage.
        /// </summary>
        protected sealed class DataItemDR500 : JetIntDataItem
        {
            public DataItemDR500(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                try
                {
                    var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                    DriveType drvType = DriveType.Get(driveType.Value);

                    OfflineValue = MotionUtilities.GetDeviceVoltage(drvType);
                }
                catch
                {
                    // Any exception, for example from an unknown drive type, sets the offline
                    // value to 0.
                    OfflineValue = 0;
                }
            }
        }

        #endregion

        #region DataItemDR501

        /// <summary>
        /// Fixed to the drive type's nominal current: offline value, minimum, maximum and default
        /// are all that one number.
        /// </summary>
        protected sealed class DataItemDR501 : JetDoubleDataItem
        {
            public DataItemDR501(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                try
                {
                    var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                    OfflineValue = DriveTypeX.Get(driveType.Value).DeviceNominalCurrent;

                    MinValue = OfflineValue;
                    MaxValue = OfflineValue;
                    DefaultValue = OfflineValue;
                }
                catch
                {
                    // On failure only the offline value is reset; the limits keep their earlier
                    // values.
                    OfflineValue = 0;
                }
            }
        }

        #endregion

        #region DataItemDR502

        /// <summary>
        /// Offline value is the product of the nominal current and overload factor items, for
        /// example 5 × 2 = 10. It is never editable.
        /// </summary>
        protected sealed class DataItemDR502 : JetDoubleDataItem
        {
            public DataItemDR502(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                // Online the value is left to the device.
                if (ConnectionState == JetConnectionState.Disconnected)
                {
                    var dr618 = (IJetDataItem<double>) GetItem<double>("VIRT.Drive.NominalCurrent");
                    var dr619 = (IJetDataItem<double>) GetItem<double>("VIRT.Drive.OverloadFactor");

                    OfflineValue = dr618.Value*dr619.Value;
                }
            }

            public override bool CanEdit { get { return false; } }
        }

        #endregion

        #region DataItemDR503

        /// <summary>
        /// Upper limit CurrentKpMax from the drive type's limits table.
        /// </summary>
        protected sealed class DataItemDR503 : JetDoubleDataItem
        {
            public DataItemDR503(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                var drvType = DriveTypeX.Get(driveType.Value);

                MaxValue = drvType.Limits.CurrentKpMax;

                UpdateValueDetails();
            }

            protected override void UpdateValueDetails()
            {
                string descMotorType = MotionResources.Strings.GetString(3005);
                var motorType = GetItem<string>("VIRT.LastCalc.MotorType").Value;

                var sb = new StringBuilder();
                sb.AppendLine(GetMinMaxDefaultInfo());

                if (!string.IsNullOrEmpty(motorType))
                {
                    double value = GetItem<double>("VIRT.LastCalc.CurrentControllerKp").Value;

                    string item = string.Format("{0} {1:0.###} ({2})", descMotorType, value, motorType);

                    sb.AppendLine(item);
                }

                ValueDetails = sb.ToString().Trim();
            }
        }

        #endregion

        #region DataItemDR504

        /// <summary>
        /// Lower limit CurrentTnMin from the drive type's limits table.
        /// </summary>
        protected sealed class DataItemDR504 : JetDoubleDataItem
        {
            public DataItemDR504(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);

                MinValue = drvType.Limits.CurrentTnMin;

                UpdateValueDetails();
            }

            protected override void UpdateValueDetails()
            {
                string descMotorType = MotionResources.Strings.GetString(3005);
                var motorType = GetItem<string>("VIRT.LastCalc.MotorType").Value;

                var sb = new StringBuilder();
                sb.AppendLine(GetMinMaxDefaultInfo());

                if (!string.IsNullOrEmpty(motorType))
                {
                    double value = GetItem<double>("VIRT.LastCalc.CurrentControllerTn").Value;

                    string item = string.Format("{0} {1:0.###} ({2})", descMotorType, value, motorType);

                    sb.AppendLine(item);
                }

                ValueDetails = sb.ToString().Trim();
            }
        }

        #endregion

        #region DataItemDR505

        /// <summary>
        /// The motor's VoltageConstant rounded to an int, with the upper limit replaced by the
        /// drive's Ke limit.
        /// </summary>
        protected sealed class DataItemDR505 : MotorSettingBase<int>
        {
            public DataItemDR505(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => (int) Math.Round(motor.VoltageConstant))
            {
                // Runs UpdateState again after the base constructor already ran it.
                UpdateState();
            }

            protected override void UpdateState()
            {
                base.UpdateState();

                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                var drvType = DriveTypeX.Get(driveType.Value);

                // Replaces the catalogue value as maximum, so for catalogue motors the range
                // becomes that value up to Ke.
                MaxValue = drvType.Limits.Ke;

                UpdateValueDetails();
            }
        }

        #endregion

        #region DataItemDR506

        /// <summary>
        /// Symmetric range ±DR502.
        /// </summary>
        protected sealed class DataItemDR506 : JetDoubleDataItem
        {
            public DataItemDR506(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var dr502 = (IJetDataItem<double>) GetItem<double>("DR502");

                MaxValue = dr502.Value;
                MinValue = -MaxValue;
            }
        }
        #endregion

        #region DataItemDR508

        /// <summary>
        /// Inductance factor enum. Where Is400VDevice is true it is freely selectable with default
        /// High; otherwise it is limited to Low.
        /// </summary>
        protected sealed class DataItemDR508 : JetIntEnumDataItem
        {
            private bool _is400V;

            public DataItemDR508(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var deviceType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var driveType = DriveType.Get(deviceType.Value);

                if (MotionUtilities.Is400VDevice(driveType))
                {
                    Is400V = true;

                    // Sets the default only; the current value is kept on these drives.
                    DefaultValue = (int) InductanceFactors.High;
                    ValidEnumOptions = ItemInfo.ValueInfo.EnumItem.Options;
                }
                else
                {
                    Is400V = false;

                    DefaultValue = (int) InductanceFactors.Low;

                    // The current value should be inside the valid range
                    try
                    {
                        if (ConnectionState == JetConnectionState.Disconnected)
                        {
                            // Offline the value is forced to Low so it lies inside the single
                            // allowed option. A failing write is swallowed.
                            Value = DefaultValue;
                        }
                    }
                    catch (Exception)
                    {
                        // The current value is set to a useless state or device and configuration don't match
                    }

                    // The only valid option is the one whose value equals the default.
                    ValidEnumOptions = ItemInfo.ValueInfo.EnumItem.Options.Where(option => option.Value == DefaultValue).ToList();
                }
            }

            private bool Is400V
            {
                get { return _is400V; }
                set
                {
                    if (_is400V != value)
                    {
                        _is400V = value;

                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            public override bool CanEdit
            {
                get
                {
                    // Also editable while the current value is not a valid option, in addition to
                    // the drives where Is400VDevice is true.
                    return ((Is400V) || (!IsValidValue(Value))) && base.CanEdit;
                }
                set { base.CanEdit = value; }
            }
        }

        #endregion

        #region DataItemDR511_6

        /// <summary>
        /// Bit item shown only while connected and while DR100.9 is set.
        /// </summary>
        protected sealed class DataItemDR511_6 : JetBitEnumDataItem
        {
            private bool _hasSafeStandStill;

            public DataItemDR511_6(ISetupContext itemMgr, IJetBitItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);

                // Runs after the base has processed the new state, so ConnectionState already
                // holds the new value.
                UpdateState();
            }

            protected override void UpdateState()
            {
                if (ConnectionState == JetConnectionState.Connected)
                {
                    var dr100 = (IJetDataItem<bool>) GetItem<bool>("DR100.9"); // StatusSafeStandstill
                    HasSafeStandStill = dr100.Value;
                }
                else
                {
                    // When disconnected the item is always hidden.
                    HasSafeStandStill = false;
                }
            }

            private bool HasSafeStandStill
            {
                get
                {
                    return _hasSafeStandStill;
                }
                set
                {
                    {
                        if (_hasSafeStandStill != value)
                        {
                            _hasSafeStandStill = value;

                            NotifyPropertyChanged("IsAvailable");
                        }
                    }
                }
            }

            public override bool IsAvailable
            {
                // Both the base availability and the DR100.9 flag must be true.
                get { return base.IsAvailable && HasSafeStandStill; }
                set { base.IsAvailable = value; }
            }
        }

        #endregion

        #region DataItemDR511_7

        /// <summary>
        /// Same rule as DR511.6: shown only while connected and DR100.9 is set.
        /// </summary>
        protected sealed class DataItemDR511_7 : JetBitEnumDataItem
        {
            private bool _hasSafeStandStill;

            public DataItemDR511_7(ISetupContext itemMgr, IJetBitItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);

                // Re-evaluated after the base updates the connection state.
                UpdateState();
            }

            protected override void UpdateState()
            {
                if (ConnectionState == JetConnectionState.Connected)
                {
                    var dr100 = (IJetDataItem<bool>) GetItem<bool>("DR100.9"); // StatusSafeStandstill
                    HasSafeStandStill = dr100.Value;
                }
                else
                {
                    HasSafeStandStill = false;
                }
            }

            private bool HasSafeStandStill
            {
                get
                {
                    return _hasSafeStandStill;
                }
                set
                {
                    {
                        if (_hasSafeStandStill != value)
                        {
                            _hasSafeStandStill = value;

                            NotifyPropertyChanged("IsAvailable");
                        }
                    }
                }
            }


            public override bool IsAvailable
            {
                get { return base.IsAvailable && HasSafeStandStill; }
                set { base.IsAvailable = value; }
            }
        }
        #endregion

        #region DataItemDR540_3

        /// <summary>
        /// Plain bit item; it exists so that DR540.3 gets this type.
        /// </summary>
        protected sealed class DataItemDR540_3 : JetBitEnumDataItem
        {
            public DataItemDR540_3(ISetupContext itemMgr, IJetBitItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        #endregion

        #region DataItemDR540_4

        /// <summary>
        /// Plain bit item; it exists so that DR540.4 gets this type.
        /// </summary>
        protected sealed class DataItemDR540_4 : JetBitEnumDataItem
        {
            public DataItemDR540_4(ISetupContext itemMgr, IJetBitItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }
        #endregion

        #region DataItemDR544

        /// <summary>
        /// Lower limit DR545; the upper limit and default come from the drive type's DC-link table.
        /// </summary>
        protected sealed class DataItemDR544 : JetIntDataItem
        {
            public DataItemDR544(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();

                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);

                // Runs after UpdateState, so a new item starts offline at the MaxTrip value.
                OfflineValue = drvType.DCLink.MaxTrip;
            }

            protected override void UpdateState()
            {
                var dr545 = (IJetDataItem<int>) GetItem<int>("DR545");

                // The details message is written only while the value is below DR545.
                MinValue = dr545.Value;
                if (Value < MinValue)
                {
                    ValueDetails = string.Format("'{0}' >= '{1}'", Name, dr545.Name);
                }

                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                var drvType = DriveTypeX.Get(driveType.Value);

                MaxValue = drvType.DCLink.MaxMax;
                DefaultValue = drvType.DCLink.MaxDefault;
            }
        }
        #endregion

        #region DataItemDR545

        /// <summary>
        /// Upper limit MaxMax and default MinDefault from the DC-link table. The offline value
        /// starts at MinTrip.
        /// </summary>
        protected sealed class DataItemDR545 : JetIntDataItem
        {
            public DataItemDR545(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();

                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);

                OfflineValue = drvType.DCLink.MinTrip;
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);

                MaxValue = drvType.DCLink.MaxMax;
                DefaultValue = drvType.DCLink.MinDefault;
            }
        }

        #endregion

        #region DataItemDR560

        /// <summary>
        /// Upper limit MaxMax from the DC-link table.
        /// </summary>
        protected sealed class DataItemDR560 : JetIntDataItem
        {
            public DataItemDR560(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);

                MaxValue = drvType.DCLink.MaxMax;
            }
        }

        #endregion

        #region DataItemDR562

        /// <summary>
        /// Plain integer item; it exists so that DR562 gets this type.
        /// </summary>
        protected sealed class DataItemDR562 : JetIntDataItem
        {
            public DataItemDR562(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        #endregion

        #region DataItemDR567

        /// <summary>
        /// Upper limit MaxMax from the DC-link table, the same as DR560.
        /// </summary>
        protected sealed class DataItemDR567 : JetIntDataItem
        {
            public DataItemDR567(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);

                MaxValue = drvType.DCLink.MaxMax;
            }
        }

        #endregion

        #region DataItemDR577

        /// <summary>
        /// Encoder type enum whose valid options come from the drive type, the configured OS
        /// version and, online, from DR579.
        /// </summary>
        protected sealed class DataItemDR577 : JetIntEnumDataItem
        {
            public DataItemDR577(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                // Options are rebuilt before the base reacts to the connection change, because the
                // DR579 read depends on being connected.
                UpdateEnumOptions();

                base.OnConnectionStateChanged(sender, args);
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");
                var osVersion = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.OSVersion");

                // determine if the dynamic and high endposition systems are supported
                bool isOnline = ConnectionState == JetConnectionState.Connected;
                bool supportsDynamicEndposition = false;
                if (isOnline)
                {
                    try
                    {
                        var dynamicEndpositionSupported = GetItem<int>("DR579");
                        // Reads DR579 directly from the device; a result of 3 enables the dynamic
                        // end-position encoders.
                        supportsDynamicEndposition = dynamicEndpositionSupported.RemoteAccess.ReadValue<int>() == 3;
                    }
                    catch
                    {
                        // if not supported, do not change anything
                        Trace.TraceWarning("Failed to read data item 'DR579'");
                    }
                }

                var encoders = new List<IJetEnumOption>();
                Version version = NumberUtilities.ParseVersion(osVersion.Value);
                var driveTypeX = DriveTypeX.Get(driveType.Value);
                // Each encoder type ID must exist as an option of the item's enum.
                foreach (EncoderType type in driveTypeX.GetEncodersJM2xx(version, supportsDynamicEndposition))
                {
                    encoders.Add(EnumItem.GetOption(type.ID));
                }
                ValidEnumOptions = encoders;
            }
        }

        #endregion

        #region DataItemDR602

        /// <summary>
        /// Plain integer item; it exists so that DR602 gets this type.
        /// </summary>
        protected sealed class DataItemDR602 : JetIntDataItem
        {
            public DataItemDR602(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        #endregion

        #region DataItemDR603

        /// <summary>
        /// Plain integer item; it exists so that DR603 gets this type.
        /// </summary>
        protected sealed class DataItemDR603 : JetIntDataItem
        {
            public DataItemDR603(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        #endregion

        #region DataItemDR606

        /// <summary>
        /// Plain integer item; it exists so that DR606 gets this type.
        /// </summary>
        protected sealed class DataItemDR606 : JetIntDataItem
        {
            public DataItemDR606(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        #endregion

        #region DataItemDR609

        /// <summary>
        /// Plain enum item; it exists so that DR609 gets this type.
        /// </summary>
        protected sealed class DataItemDR609 : JetIntEnumDataItem
        {
            public DataItemDR609(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        #endregion

        #region DataItemDR610

        /// <summary>
        /// Motor selection. Its valid options are the motor list of the configured drive type, and
        /// MotorSettingBase items read this value as MotorID.
        /// </summary>
        protected sealed class DataItemDR610 : JetIntEnumDataItem
        {
            public DataItemDR610(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                var drvType = DriveTypeX.Get(driveType.Value);
                // Copies the list, so the item's options are not the drive type's own collection.
                var motors = drvType.MotorList.ToList();
                var motorTypeOptions = new List<IJetEnumOption>(motors);

                ValidEnumOptions = motorTypeOptions;
            }
        }

        #endregion

        #region DataItemDR611

        /// <summary>
        /// Inductance taken from the motor catalogue.
        /// </summary>
        protected sealed class DataItemDR611 : MotorSettingBase<double>
        {
            public DataItemDR611(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.Inductance)
            {
            }
        }

        #endregion

        #region DataItemDR612

        /// <summary>
        /// Resistance taken from the motor catalogue.
        /// </summary>
        protected sealed class DataItemDR612 : MotorSettingBase<double>
        {
            public DataItemDR612(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.Resistance)
            {
            }
        }

        #endregion

        #region DataItemDR613

        /// <summary>
        /// Rated current, using RatedCurrentAlt when the base picks the alternative-voltage data.
        /// </summary>
        protected sealed class DataItemDR613 : MotorSettingBase<double>
        {
            public DataItemDR613(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings ? motor.RatedCurrentAlt : motor.RatedCurrent)
            {
            }

            /// <summary>
            /// For motors with alternative data, both voltages are listed. For example,
            /// DCLinkVoltage 320 gives a line for RatedCurrent at 320V and one for RatedCurrentAlt
            /// at 560V.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;

                if (motor != null && MotorID != 500 && MotorID != 0 && Motor.HasAlternativeSettings)
                {
                    int voltage = Motor.DCLinkVoltage;
                    // Any voltage other than 320 gets 320 as its counterpart.
                    int voltageAlt = (voltage == 320) ? 560 : 320;

                    var info = new StringBuilder();

                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrent, Unit, voltage));
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrentAlt, Unit, voltageAlt));

                    ValueDetails = info.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        #endregion

        #region DataItemDR614

        /// <summary>
        /// Maximum current, using MaxCurrentAlt when the base picks the alternative-voltage data.
        /// </summary>
        protected sealed class DataItemDR614 : MotorSettingBase<double>
        {
            public DataItemDR614(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings ? motor.MaxCurrentAlt : motor.MaxCurrent)
            {
            }

            /// <summary>
            /// Lists MaxCurrent at the motor's voltage and MaxCurrentAlt at the other one, in the
            /// same way as DR613.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;

                if (motor != null && MotorID != 500 && MotorID != 0 && Motor.HasAlternativeSettings)
                {
                    int voltage = Motor.DCLinkVoltage;
                    int voltageAlt = (voltage == 320) ? 560 : 320;

                    var info = new StringBuilder();

                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrent, Unit, voltage));
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrentAlt, Unit, voltageAlt));

                    ValueDetails = info.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        #endregion

        #region DataItemDR615

        /// <summary>
        /// Rated speed, using RatedSpeedAlt when the base picks the alternative-voltage data.
        /// </summary>
        protected sealed class DataItemDR615 : MotorSettingBase<double>
        {
            public DataItemDR615(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings ? motor.RatedSpeedAlt : motor.RatedSpeed)
            {
            }

            /// <summary>
            /// Lists RatedSpeed and RatedSpeedAlt with their voltages, in the same way as DR613.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;

                if (motor != null && MotorID != 500 && MotorID != 0 && Motor.HasAlternativeSettings)
                {
                    int voltage = Motor.DCLinkVoltage;
                    int voltageAlt = (voltage == 320) ? 560 : 320;

                    var info = new StringBuilder();

                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeed, Unit, voltage));
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeedAlt, Unit, voltageAlt));

                    ValueDetails = info.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        #endregion

        #region DataItemDR616

        /// <summary>
        /// Torque constant taken from the motor catalogue.
        /// </summary>
        protected sealed class DataItemDR616 : MotorSettingBase<double>
        {
            public DataItemDR616(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.TorqueConstant)
            {
            }
        }

        #endregion

        #region DataItemDR618

        /// <summary>
        /// The offline value is set once at construction from the drive type's nominal current; no
        /// UpdateState refreshes it.
        /// </summary>
        protected sealed class DataItemDR618 : JetDoubleDataItem
        {
            public DataItemDR618(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                var driveType = (IJetDataItem<string>) GetItem<string>("VIRT.Config.Axis.DriveType");

                double DR618 = DriveTypeX.Get(driveType.Value).DeviceNominalCurrent;
                OfflineValue = DR618;
            }
        }

        #endregion

        #region DataItemDR647

        /// <summary>
        /// Thermal time constant taken from the motor catalogue.
        /// </summary>
        protected sealed class DataItemDR647 : MotorSettingBase<double>
        {
            public DataItemDR647(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.ThermalTimeConstant)
            {
            }
        }        

        #endregion
    }
}
