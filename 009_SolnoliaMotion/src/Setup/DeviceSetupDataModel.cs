/*
 * Provides the setup data model for one drive device of an axis. It lists the device property
 * infos ahead of the base model's infos and decides whether an item is supported or writable from
 * the axis config model's drive type, OS version and operating state. For each item it builds
 * remote accessors: an RPC accessor keyed by DeviceId, plus whatever CreateStxAccessor returns.
 * CreateJetDataItem reuses items the axis config model already holds; otherwise it finds by
 * reflection a nested class named DataItem plus the ID, falling back to the base item. The nested
 * items derive their state from other items: motor settings are pinned to the selected catalog
 * motor unless the motor is external, and the version items cache a version read on connect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc.DeviceManager;
using Solnolia.Common.Setup.JetDataItemManager;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Resources;
using Rpc;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Setup data model for a single device, addressed by the DeviceId given to Configure.
    /// </summary>
    public class DeviceSetupDataModel : SetupDataModelBase
    {
        /// <summary>
        /// Subscribing here means that each transition to Connected runs motor type detection.
        /// </summary>
        public DeviceSetupDataModel(AxisConfigDataModel configDataModel)
            : base(configDataModel)
        {
            ConnectionStateChanged += OnConnectionStateChanged;
        }

        /// <summary>
        /// The constructor only accepts an AxisConfigDataModel and hands it to the base, so this
        /// cast relies on the config model being that type.
        /// </summary>
        private AxisConfigDataModel AxisConfigModel { get { return (AxisConfigDataModel) ConfigModel; } }

        /// <summary>
        /// The device ID is stored before the base configuration runs. GetAccessors passes it into
        /// every RPC accessor it creates.
        /// </summary>
        public void Configure(IJet32Connection newConnection, IJetModule jetModule, int deviceId)
        {
            DeviceId = deviceId;
            base.Configure(newConnection,jetModule);
        }

        /// <summary>
        /// Stays 0 until Configure has been called.
        /// </summary>
        private int DeviceId { get; set; }

        /// <summary>
        /// On a simulation axis, reads are always made offline, whatever the caller asks for. For
        /// example, online = true on a simulation axis reaches the base as false.
        /// </summary>
        internal override T GetValue<T>(IJetDataItemInfo parameter, bool online)
        {
            var isSimulationAxis = HardwareConfigurationUtilities.IsSimulationAxis(JetModule as IAxis);
            var value = base.GetValue<T>(parameter, online && !isSimulationAxis);

            return value;
        }

        private void OnConnectionStateChanged(object src, EventArgs e)
        {
            // Only the Connected state triggers work; every other state is ignored.
            switch (ConnectionState)
            {
                case JetConnectionState.Connected:
                    UpdateMotorType(true);
                    break;
            }
        }

        /// <summary>
        /// Auto-detects the motor from measured winding data, but only while no motor type is
        /// selected yet.
        /// </summary>
        private void UpdateMotorType(bool online)
        {
            // Resolves through CreateJetDataItem, which yields the config model's item for this ID
            // if it has one, else DataItemVIRT_DP_MotorType.
            var motorType = (DataItemVIRT_DP_MotorType)CreateJetDataItem("VIRT.DP.MotorType");
            // A value of 0 means nothing is selected yet, so detection runs. Any other selection
            // is kept, and SetDetectedMotorType repeats this check.
            if (motorType.Value == 0)
            {
                var axis = JetModule as IAxis;
                // dt is null when the module is not an axis; Is400VDevice then receives null.
                var dt = axis == null ? null : axis.Info.DriveType;

                var is400V = MotionUtilities.Is400VDevice(dt);

                // These two IDs are the same ones whose nested classes bind Motor.Inductance and
                // Motor.Resistance. They are read through GetValue, so a simulation axis reads
                // them offline.
                var inductance = GetValue<double>(GetDataItemInfo("DM041101"), online);
                var resistance = GetValue<double>(GetDataItemInfo("DM041102"), online);
                // The third argument is 560 for a 400 V device and 320 otherwise. These are the
                // same two values compared against Motor.DCLinkVoltage in the motor setting items.
                var motor = Motor.Find(inductance, resistance, is400V ? 560 : 320);
                // When no catalog motor matches, the external motor entry is used instead.
                motor = motor ?? Motor.Get(Motor.ExternID);
                // A motor with the unknown ID is ignored by SetDetectedMotorType. Otherwise it is
                // written as the online or the offline value, depending on the flag.
                motorType.SetDetectedMotorType(motor, online);
            }
        }

        /// <summary>
        /// Device property infos come first, then the base infos; duplicates between the two lists
        /// are not removed.
        /// </summary>
        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            var retVal = DevicePropertyInfo.Items.Select(i => (IJetDataItemInfo) i).ToList();
            retVal.AddRange(base.GetDataItemInfos());

            return retVal;
        }

        public override bool IsSupported(IJetDataItemInfo itemInfo)
        {
            // Support depends only on the item ID, the configured drive type and the configured OS
            // version; the connection plays no part.
            var isSupported = DevicePropertyInfo.IsAvailable( itemInfo.ID, AxisConfigModel.DriveType, AxisConfigModel.ConfiguredOSVersion);
            return isSupported;
        }

        public override bool IsWriteable(IJetDataItemInfo itemInfo)
        {
            // Writability additionally depends on the live connection state and the axis operating
            // state.
            var isWriteable = DevicePropertyInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
            return isWriteable;
        }

        public override string GetUnit(IJetDataItemInfo itemInfo)
        {
            return Units.GetUnit(JetModule, itemInfo);
        }

        /// <summary>
        /// Returns zero, one or two accessors: an RPC accessor and a second one from
        /// CreateStxAccessor. Each is added independently, so the list can be empty.
        /// </summary>
        public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
        {
            var retVal = new List<IJet32RemoteAccess>();
            var controllerInfo = ConnectionParameter == null ? null : ConnectionParameter.ControllerInfo;
            var axis = JetModule as IAxis;
            // The RPC accessor needs known controller info, an axis module and a non-virtual item.
            // If any of these is missing, only the second accessor can be returned.
            if (controllerInfo != null && axis != null && !ZenriLixDataItemInfos.IsVirtualDataItem(itemInfo))
            {
                var deriveInfo = itemInfo as IJetDerivedDataItemInfo;
                // For derived infos such as JetDataItemInfoWrapperRW, the RPC address and value
                // type come from the wrapped base item. The accessor itself still receives the
                // derived info.
                var baseInfo = deriveInfo == null ? itemInfo : deriveInfo.BaseItem;
                var rpcInfo = DevicePropertyInfo.GetRpcInfo(baseInfo);
                var accessor1 = new Jet32RemoteAccessRpcJM1xxx(Jet32Connection, itemInfo, DeviceId, rpcInfo.Entity, rpcInfo.PropertyGroup, rpcInfo.Index, rpcInfo.PropertyId, baseInfo.Type, addValuesUpdater: true);
                retVal.Add(accessor1);
            }

            // Added regardless of whether an RPC accessor was created.
            var accessor2 = CreateStxAccessor(itemInfo);
            if (accessor2 != null)
            {
                retVal.Add(accessor2);
            }

            return retVal;
        }

        /// <summary>
        /// Creates the data item object for an info, preferring items shared through the config
        /// model over new instances.
        /// </summary>
        protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            // Returning the config model's own item means both models work on the same object for
            // that ID.
            if (ConfigModel.Exists(itemInfo.ID))
                return ConfigModel.GetItem(itemInfo.ID);

            JetDataItemBase retVal;

            var type = FindType(itemInfo.ID);
            // An ID that begins with DM000199 or DM060199 but has no class of its own, for example
            // one with a suffix after that prefix, is served by the matching diagnostics entry
            // class.
            if (type == null && itemInfo.ID.StartsWith("DM000199"))
            {
                type = FindType("DM000199");
            }
            if (type == null && itemInfo.ID.StartsWith("DM060199"))
            {
                type = FindType("DM060199");
            }

            if (type != null)
            {
                // Every shown item class has a public constructor taking (ISetupContext,
                // IJetDataItemInfo), which is the signature this call needs.
                retVal = (JetDataItemBase)Activator.CreateInstance(type, SetupContext, itemInfo);
            }
            else
            {
                // IDs without a matching nested class get the base model's default item.
                retVal = base.CreateJetDataItem(itemInfo);
            }

            return retVal;
        }

        /// <summary>
        /// Example: the ID "VIRT.DP.MotorType" gives
        /// "Solnolia.Motion.Setup.DeviceSetupDataModel+DataItemVIRT_DP_MotorType". GetType() is the
        /// runtime type, so a subclass would search its own nested names. Assembly.GetType returns
        /// null when no such type exists.
        /// </summary>
        private Type FindType(string id)
        {
            //Using reflection - find a class with the fitting data model
            var typeName = string.Format("{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
            var retVal = System.Reflection.Assembly.GetExecutingAssembly().GetType(typeName);
            return retVal;
        }

        #region Data Items

        /// <summary>
        /// A numeric item whose range and recommended value follow the motor selected in
        /// VIRT.DP.MotorType. The delegate picks the motor property, and its flag tells it to use
        /// the motor's alternative settings.
        /// </summary>
        protected abstract class MotorSettingBase<T> : JetNumericDataItem<T>
            where T : IComparable<T>
        {
            protected const string VALUEDETAILS_TMPL = "Default value for {0}: {1} {2}";
            /// <summary>
            /// The fourth placeholder receives a DC link voltage, written before the V.
            /// </summary>
            protected const string VALUEDETAILS_TMPL_ALT = "Default value for {0}: {1} {2} ({3}V)";
            /// <summary>
            /// Called with the selected motor and the alternative-settings flag to obtain the fixed
            /// value.
            /// </summary>
            private readonly Func<Motor, bool, T> setting;

            /// <summary>
            /// Gates CanEdit: only an external motor allows editing.
            /// </summary>
            private bool isExternal;
            /// <summary>
            /// Kept so that InitMinMax can return to the constructor's bounds whenever the item
            /// info gives none.
            /// </summary>
            private T defaultMinValue;
            private T defaultMaxValue;

            /// <summary>
            /// The fields are assigned before UpdateState runs, because UpdateState needs the
            /// delegate and the default bounds.
            /// </summary>
            protected MotorSettingBase(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo, T minValue, T maxValue, Func<Motor, bool, T> setting)
                : base(itemMgr, dataItemInfo, minValue, maxValue)
            {
                this.setting = setting;
                this.defaultMinValue = minValue;
                this.defaultMaxValue = maxValue;
                InitMinMax(dataItemInfo);
                UpdateState();
            }

            /// <summary>
            /// First resets both bounds to the defaults, then overrides each bound independently if
            /// the item info's text parses. For example, min "0" with an unparsable max gives [0,
            /// double.MaxValue] for a double item. Types other than int and double keep the
            /// defaults.
            /// </summary>
            private void InitMinMax(IJetDataItemInfo dataItemInfo)
            {
                this.MinValue = defaultMinValue;
                this.MaxValue = defaultMaxValue;

                if (typeof(T) == typeof(int))
                {
                    int intMin;
                    if (int.TryParse(dataItemInfo.ValueInfo.MinValue, out intMin))
                    {
                        // Convert.ChangeType converts the parsed number to T, so the cast to T
                        // succeeds.
                        this.MinValue = (T)Convert.ChangeType(intMin, typeof(T));
                    }
                    int intMax;
                    if (int.TryParse(dataItemInfo.ValueInfo.MaxValue, out intMax))
                    {
                        this.MaxValue = (T)Convert.ChangeType(intMax, typeof(T));
                    }
                }
                else if (typeof(T) == typeof(double))
                {
                    double min;
                    if (NumberUtilities.TryParseDouble(dataItemInfo.ValueInfo.MinValue, out min))
                    {
                        this.MinValue = (T)Convert.ChangeType(min, typeof(T));
                    }
                    double max;
                    if (NumberUtilities.TryParseDouble(dataItemInfo.ValueInfo.MaxValue, out max))
                    {
                        this.MaxValue = (T)Convert.ChangeType(max, typeof(T));
                    }
                }
            }

            /// <summary>
            /// Holds the catalog value, or default(T) when there is no fixed value to recommend.
            /// </summary>
            protected T RecommendedValue { get; private set; }
            protected int MotorID { get; private set; }
            /// <summary>
            /// Looked up again on every access, and may be null, which callers check.
            /// </summary>
            protected Motor Motor { get { return Motor.Get(MotorID); } }


            /// <summary>
            /// Recomputes the range, recommended value and editability from the drive type and the
            /// selected motor, then refreshes the details text.
            /// </summary>
            protected override void UpdateState()
            {
                var driveType = GetItem<string>("VIRT.Config.Axis.DriveType");
                var dt = DriveType.Get(driveType.Value);

                var motorTypeDataItem = GetItem<int>("VIRT.DP.MotorType");
                MotorID = motorTypeDataItem.Value;

                // An external motor takes its range from the item info, has no recommendation and
                // is the only case that allows editing.
                if (MotorID == Motor.ExternID)
                {
                    IsExternalMotor = true;

                    InitMinMax(ItemInfo);

                    RecommendedValue = default(T);
                }
                else
                {
                    var is400V = MotionUtilities.Is400VDevice(dt);

                    var motor = Motor;
                    if (AdjustMinMaxValues)
                    {
                        // The selected ID is not in the catalog, so the range collapses to the
                        // current value and the item is effectively frozen.
                        if (motor == null)
                        {
                            MinValue = Value;
                            MaxValue = Value;

                            RecommendedValue = Value;

                        }
                        else
                        {
                            // Alternative settings are used only when the motor's DC link voltage
                            // differs from the device class. For example, a 400 V device with a
                            // 320 V motor uses the alternative value, while the same device with a
                            // 560 V motor uses the primary value.
                            var hasAlternative = motor.HasAlternativeSettings && ((is400V && motor.DCLinkVoltage == 320) || (!is400V && motor.DCLinkVoltage == 560));
                            var value = setting(motor, hasAlternative);
                            // Pinning min and max to the same number allows only the catalog
                            // value.
                            MinValue = value;
                            MaxValue = value;

                            RecommendedValue = value;
                        }
                    }
                    else
                    {
                        // Subclasses that opt out of pinning keep the item info's range but stay
                        // locked, because IsExternalMotor is set false below.
                        InitMinMax(ItemInfo);
                        RecommendedValue = default(T);
                    }
                    // Setting this false raises a CanEdit change if the item was previously
                    // editable.
                    IsExternalMotor = false;

                }


                UpdateValueDetails();
            }

            /// <summary>
            /// Overridden to false where a catalog motor should not fix the value.
            /// </summary>
            protected virtual bool AdjustMinMaxValues { get { return true; } }

            /// <summary>
            /// A real catalog motor (not external and not unknown) gives "Default value for
            /// &lt;motor id&gt;: &lt;recommended&gt; &lt;unit&gt;". Any other case falls back to
            /// the base min/max/default text.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                if (motor != null && MotorID != Motor.ExternID && MotorID != Motor.UnknownID)
                {
                    ValueDetails = string.Format(VALUEDETAILS_TMPL, motor.ID, RecommendedValue, Unit);
                }
                else
                {
                    ValueDetails = GetMinMaxDefaultInfo();
                }
            }

            /// <summary>
            /// Notifies CanEdit only on an actual change, so repeated state updates do not spam
            /// listeners.
            /// </summary>
            private bool IsExternalMotor
            {
                get
                {
                    return isExternal;
                }
                set
                {
                    if (isExternal != value)
                    {
                        isExternal = value;
                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            /// <summary>
            /// Both conditions must hold. The setter only reaches the base flag, so assigning true
            /// cannot unlock a catalog motor.
            /// </summary>
            public override bool CanEdit
            {
                get { return IsExternalMotor && base.CanEdit; }
                set { base.CanEdit = value; }
            }
        }

        /// <summary>
        /// Each sealed subclass below binds one motor property to the generic logic. The class name
        /// must match the item ID for FindType to pick it up.
        /// </summary>
        protected sealed class DataItemDM040301 : MotorSettingBase<double>
        {
            //DM040301
            public DataItemDM040301(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => motor.CommutationOffset)
            {
            }
        }

        protected sealed class DataItemDM041101 : MotorSettingBase<double>
        {
            //DM041101
            public DataItemDM041101(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => motor.Inductance)
            {
            }
        }

        protected sealed class DataItemDM041102 : MotorSettingBase<double>
        {
            //DM041102
            public DataItemDM041102(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => motor.Resistance)
            {
            }
        }

        protected sealed class DataItemDM041103 : MotorSettingBase<double>
        {
            //DM041103
            public DataItemDM041103(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => motor.VoltageConstant)
            {
            }
        }

        protected sealed class DataItemDM041104 : MotorSettingBase<double>
        {
            //DM041104
            public DataItemDM041104(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => motor.TorqueConstant)
            {
            }

            /// <summary>
            /// With pinning disabled, a catalog motor leaves this item's range as given by the item
            /// info, and the delegate is not consulted.
            /// </summary>
            protected override bool AdjustMinMaxValues
            {
                get { return false; }
            }
        }

        /// <summary>
        /// An int item, so its bounds are parsed with int.TryParse and default to the full int
        /// range.
        /// </summary>
        protected sealed class DataItemDM041105 : MotorSettingBase<int>
        {
            //DM041105
            public DataItemDM041105(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, int.MinValue, int.MaxValue, (motor, useAltSettings) => motor.PolePairs)
            {
            }
        }

        protected sealed class DataItemDM041106 : MotorSettingBase<double>
        {
            // DM041106
            public DataItemDM041106(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => useAltSettings ? motor.MaxCurrentAlt : motor.MaxCurrent)
            {
            }

            /// <summary>
            /// For motors with alternative settings, shows one line per voltage: first the motor's
            /// own voltage, then the other one. For example, with DCLinkVoltage 560 it shows
            /// MaxCurrent at 560 V and MaxCurrentAlt at 320 V.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                if (motor != null && MotorID != Motor.ExternID && MotorID != Motor.UnknownID && Motor.HasAlternativeSettings)
                {
                    var dcLink = Motor.DCLinkVoltage;
                    // Any voltage other than 320 maps to 320 as the alternative.
                    var dcLinkAlt = dcLink == 320 ? 560 : 320;

                    var builder = new StringBuilder();
                    builder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrent, Unit, dcLink));
                    builder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrentAlt, Unit, dcLinkAlt));
                    ValueDetails = builder.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        protected sealed class DataItemDM041107 : MotorSettingBase<double>
        {
            //DM041107
            public DataItemDM041107(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => useAltSettings ? motor.RatedCurrentAlt : motor.RatedCurrent)
            {
            }

            /// <summary>
            /// Same two-line layout as the maximum current item, using RatedCurrent and
            /// RatedCurrentAlt.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                if (motor != null && MotorID != Motor.ExternID && MotorID != Motor.UnknownID && Motor.HasAlternativeSettings)
                {
                    var dcLink = Motor.DCLinkVoltage;
                    var dcLinkAlt = dcLink == 320 ? 560 : 320;

                    var builder = new StringBuilder();
                    builder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrent, Unit, dcLink));
                    builder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrentAlt, Unit, dcLinkAlt));
                    ValueDetails = builder.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        protected sealed class DataItemDM041108 : MotorSettingBase<double>
        {
            //DM041108
            public DataItemDM041108(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => useAltSettings ? motor.RatedSpeedAlt : motor.RatedSpeed)
            {
            }

            /// <summary>
            /// Same two-line layout, using RatedSpeed and RatedSpeedAlt.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                if (motor != null && MotorID != Motor.ExternID && MotorID != Motor.UnknownID && Motor.HasAlternativeSettings)
                {
                    var dcLink = Motor.DCLinkVoltage;
                    var dcLinkAlt = dcLink == 320 ? 560 : 320;

                    var builder = new StringBuilder();
                    builder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeed, Unit, dcLink));
                    builder.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeedAlt, Unit, dcLinkAlt));
                    ValueDetails = builder.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        protected sealed class DataItemDM041109 : MotorSettingBase<double>
        {
            //DM041109
            public DataItemDM041109(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => motor.RatedTorque)
            {
            }
        }

        protected sealed class DataItemDM041110 : MotorSettingBase<double>
        {
            //DM041110
            public DataItemDM041110(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => motor.MomentOfInertia)
            {
            }
        }

        /// <summary>
        /// An enum item whose option list shrinks when encoder 2 serves as an external axis.
        /// </summary>
        protected sealed class DataItemDM040401 : JetIntEnumDataItem
        {
            //DM040401
            public DataItemDM040401(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                // Any value above zero counts as enabled.
                var encoder2AsExternalAxis = GetItem<int>("VIRT.Config.Axis.Encoder2AsExternalAxis").Value > 0;

                IEnumerable<IJetEnumOption> option = ItemInfo.ValueInfo.EnumItem.Options;

                if (encoder2AsExternalAxis)
                {
                    // Only the option with value 2 is dropped; all other options stay in the item
                    // info's order.
                    option = option.Where(o => o.Value != 2);
                }

                ValidEnumOptions = option;
            }
        }

        /// <summary>
        /// Wraps its info as read-write for access, yet reports CanEdit false. Its offline value is
        /// derived as a percentage of DM041108.
        /// </summary>
        protected sealed class DataItemDM040502 : JetDoubleDataItem
        {
            //DM040502
            public DataItemDM040502(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoWrapperRW(dataItemInfo))
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                // Computed only in the ContextClosed state; in any other state the offline value
                // is left untouched.
                if (ConnectionState == JetConnectionState.ContextClosed)
                {
                    var threshold = GetItem<double>("DM041108").Value;
                    var relativeValue = GetItem<double>("DM040501").Value;
                    // DM040501 is treated as a percentage of DM041108. For example, 3000 and 50
                    // give 3000 * 50 / 100 = 1500.
                    OfflineValue = threshold*relativeValue/100;
                }
            }

            /// <summary>
            /// Editing is blocked regardless of the wrapper's IsReadOnly false, and assignments are
            /// ignored.
            /// </summary>
            public override bool CanEdit
            {
                get { return false; }
                set { }
            }
        }

        protected sealed class DataItemDM040602 : JetDoubleDataItem
        {
            //DM040602
            public DataItemDM040602(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoWrapperRW(dataItemInfo))
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                if (ConnectionState == JetConnectionState.ContextClosed)
                {
                    var threshold = GetItem<double>("DM041109").Value;
                    var relativeValue = GetItem<double>("DM040601").Value;
                    // Same percentage scheme based on DM041109. For example, 2.0 and 150 give 2.0
                    // * 150 / 100 = 3.0.
                    OfflineValue = threshold * relativeValue / 100;
                }
            }

            public override bool CanEdit
            {
                get { return false; }
                set { }
            }
        }

        /// <summary>
        /// Passes through ID, type, unit, names, value info and dependencies from the base info. It
        /// reports writable, no osci and an empty group. As an IJetDerivedDataItemInfo,
        /// GetAccessors routes RPC access through BaseItem.
        /// </summary>
        internal class JetDataItemInfoWrapperRW : IJetDerivedDataItemInfo
        {
            private readonly IJetDataItemInfo _baseInfo;

            public JetDataItemInfoWrapperRW(IJetDataItemInfo baseInfo)
            {
                _baseInfo = baseInfo;
            }

            public IJetDataItemInfo BaseItem { get { return _baseInfo ;} }
            public string ID { get { return _baseInfo.ID; } }
            public string Type { get { return _baseInfo.Type; } }
            public string Unit { get { return _baseInfo.Unit; } }
            public string Name { get { return _baseInfo.Name; } }
            public string SymbolicName { get { return _baseInfo.SymbolicName; } }
            public bool IsReadOnly { get { return false; } }
            public bool Osci { get { return false; } }
            public string Group { get { return string.Empty; } }
            public IValueInfo ValueInfo { get { return _baseInfo.ValueInfo; } }
            public IEnumerable<string> DependentUpon { get { return _baseInfo.DependentUpon; } }
            /// <summary>
            /// A new empty list is returned on every access.
            /// </summary>
            public IEnumerable<IJetBitItemInfo> BitItemInfos { get { return new List<IJetBitItemInfo>(); } }
        }

        /// <summary>
        /// An enum item whose options are the encoders the configured drive type offers for the
        /// configured OS version.
        /// </summary>
        protected sealed class DataItemDM040801X01 : JetIntEnumDataItem
        {
            //DM040801
            public DataItemDM040801X01(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                var driveType = GetItem<string>("VIRT.Config.Axis.DriveType");
                var osVersion = GetItem<string>("VIRT.Config.Axis.OSVersion");

                var options = new List<IJetEnumOption>();

                // The config OS version string is parsed first, because the encoder list depends
                // on the version.
                var version = NumberUtilities.ParseVersion(osVersion.Value);
                var encoders = DriveTypeX.Get(driveType.Value).GetEncoders(version);
                // Each encoder ID is cast to int and mapped to this item's enum option, keeping
                // the drive type's order.
                foreach (var id in encoders)
                    options.Add(EnumItem.GetOption((int)id));

                ValidEnumOptions = options;
            }
        }

        /// <summary>
        /// Builds its options exactly as DataItemDM040801X01 does.
        /// </summary>
        protected sealed class DataItemDM040801X02 : JetIntEnumDataItem
        {
            //DM040801
            public DataItemDM040801X02(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                var driveType = GetItem<string>("VIRT.Config.Axis.DriveType");
                var osVersion = GetItem<string>("VIRT.Config.Axis.OSVersion");

                var options = new List<IJetEnumOption>();

                var version = NumberUtilities.ParseVersion(osVersion.Value);
                var encoders = DriveTypeX.Get(driveType.Value).GetEncoders(version);
                foreach (var id in encoders)
                    options.Add(EnumItem.GetOption((int)id));

                ValidEnumOptions = options;
            }
        }

        protected sealed class DataItemDM041004 : JetDoubleDataItem
        {
            //DM041004
            public DataItemDM041004(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }

            /// <summary>
            /// The lower bound tracks the current DM041110 value; the upper bound is not touched
            /// here.
            /// </summary>
            protected override void UpdateState()
            {
                var max = GetItem<double>("DM041110").Value;
                MinValue = max;

                UpdateValueDetails();
            }
        }

        /// <summary>
        /// Typed as a diagnostics error entry. Through the prefix match in CreateJetDataItem, it
        /// also serves longer IDs that begin with DM000199.
        /// </summary>
        protected sealed class DataItemDM000199 : JetDataItem<DiagnosticsErrorEntry>
        {
            public DataItemDM000199(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// Same as DataItemDM000199, for IDs beginning with DM060199.
        /// </summary>
        protected sealed class DataItemDM060199 : JetDataItem<DiagnosticsErrorEntry>
        {
            public DataItemDM060199(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// The motor selection item. Its options are the motors the configured drive type lists,
        /// and it is filled in by UpdateMotorType when still 0.
        /// </summary>
        protected sealed class DataItemVIRT_DP_MotorType : JetIntEnumDataItem
        {
            //VIRT_DP_MotorType
            public DataItemVIRT_DP_MotorType(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            protected override bool IsConnectable { get { return true; } }

            /// <summary>
            /// Writes only if nothing is selected yet, the motor exists and it is not the unknown
            /// entry. Online detection sets OnlineValue; otherwise OfflineValue is set.
            /// </summary>
            internal void SetDetectedMotorType(Motor motor, bool online)
            {
                if (Value == 0 && motor != null && motor.Value != Motor.UnknownID)
                {
                    if (online)
                    {
                        OnlineValue = motor.Value;
                    }
                    else
                    {
                        OfflineValue = motor.Value;
                    }
                }
            }

            private void UpdateEnumOptions()
            {
                var driveType = GetItem<string>("VIRT.Config.Axis.DriveType");
                // Without a drive type, the previous option list is kept.
                if (string.IsNullOrEmpty(driveType.Value))
                    return;

                var motorList = DriveTypeX.Get(driveType.Value).MotorList.ToList();
                // A copy of the motor list is stored as the valid options.
                var retVal = new List<IJetEnumOption>(motorList);
                ValidEnumOptions = retVal;
            }
        }

        protected sealed class DataItemVIRT_DP_MotorName : JetDataItem<string>
        {
            //VIRT_DP_MotorName
            public DataItemVIRT_DP_MotorName(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// Shows the ID of the selected motor; an ID that is not in the catalog shows the
            /// external motor entry.
            /// </summary>
            protected override void UpdateState()
            {
                var motorType = GetItem<int>("VIRT.DP.MotorType");

                var motor = Motor.Get(motorType.Value);
                motor = motor ?? Motor.Get(Motor.ExternID);

                Value = motor.ID;
            }
        }

        protected sealed class DataItemVIRT_DP_Encoder2Info : JetDataItem<string>
        {
            //VIRT_DP_Encoder2Info
            public DataItemVIRT_DP_Encoder2Info(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                // Any value above zero counts as encoder 2 being used as an external axis.
                var encoder2AsExternalAxis = GetItem<int>("VIRT.Config.Axis.Encoder2AsExternalAxis").Value > 0;

                IsAvailable = encoder2AsExternalAxis;
            }

            public override bool IsAvailable
            {
                get { return base.IsAvailable; }
                set { }
            }
        }

        /// <summary>
        /// Shows, while connected, the version read from DM060101. A value is valid only if it is
        /// strictly above 0.1.0.0.
        /// </summary>
        protected sealed class DataItemVIRT_BusSystems_VersionString : JetDataItem<string>
        {
            private string _osVersion = string.Empty;
            /// <summary>
            /// Shown through TargetInfo as the minimum, and used as the threshold in IsValidValue.
            /// </summary>
            private static readonly Version requiredVersion = new Version(0, 1, 0, 0);
            //VIRT_BusSystems_VersionString
            public DataItemVIRT_BusSystems_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                TargetInfo = string.Format("Required Version of Device Manager: v{0} or higher", requiredVersion.ToString(4));
                UpdateState();
            }

            protected override bool IsConnectable { get { return true; } }

            /// <summary>
            /// The Value getter switches between empty and the cached version with the connection,
            /// so listeners are notified on every connection change.
            /// </summary>
            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);
                NotifyValueChanged();
            }

            protected override void UpdateState()
            {
                // Reads only while Connected; in other states the cached string is kept, but Value
                // hides it.
                if (ConnectionState == JetConnectionState.Connected)
                {
                    // Write cache to detect change
                    var oldOSVersion = _osVersion;

                    Version version = null;
                    try
                    {
                        // This Data Item is not intended to be a setup param - that's why we do not use TryGetItem
                        var osVersion = GetItem<int>("DM060101").Value;

                        version = NumberUtilities.IntToVersion(osVersion);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get DevMgr version.");
                    }
                    _osVersion = version == null ? string.Empty : version.ToString(4);

                    // Notifies only when the cached text actually changed.
                    if(!Equals(oldOSVersion, _osVersion))
                        NotifyValueChanged();
                }
            }

            /// <summary>
            /// Always empty while disconnected, whatever is cached.
            /// </summary>
            public override string Value
            {
                get
                {
                    return (!IsConnected
                                ? string.Empty
                                : _osVersion);
                }
                set
                {
                    // Assignments are ignored; the value only ever comes from the cached version.
                    var _ = Equals(Value, value);
                }
            }

            public override bool IsValidValue(string value)
            {
                //If it isn't connected then ignore validation
                var retVal = true;
                Version version;
                if (IsConnected && Version.TryParse(value, out version))
                {
                    retVal = requiredVersion.CompareTo(version) < 0;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Same behaviour as the bus systems version item, but reads DM000101.
        /// </summary>
        protected sealed class DataItemVIRT_DevMgr_VersionString : JetDataItem<string>
        {
            private string _osVersion = string.Empty;
            private static readonly Version requiredVersion = new Version(0, 1, 0, 0);
            //VIRT_DevMgr_VersionString
            public DataItemVIRT_DevMgr_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                TargetInfo = string.Format("Required Version of Device Manager: v{0} or higher", requiredVersion.ToString(4));
                UpdateState();
            }

            protected override bool IsConnectable { get { return true; } }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);
                NotifyValueChanged();
            }

            protected override void UpdateState()
            {
                if (ConnectionState == JetConnectionState.Connected)
                {
                    // Write cache to detect change
                    var oldOSVersion = _osVersion;

                    Version version = null;
                    try
                    {
                        // This Data Item is not intended to be a setup param - that's why we do not use TryGetItem
                        var osVersion = GetItem<int>("DM000101").Value;

                        version = NumberUtilities.IntToVersion(osVersion);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get DevMgr version.");
                    }
                    _osVersion = version == null ? string.Empty : version.ToString(4);

                    if(!Equals(oldOSVersion, _osVersion))
                        NotifyValueChanged();
                }
            }

            public override string Value
            {
                get
                {
                    return (!IsConnected
                                ? string.Empty
                                : _osVersion);
                }
                set
                {
                    var _ = Equals(Value, value);
                }
            }

            public override bool IsValidValue(string value)
            {
                //If it isn't connected then ignore validation
                var retVal = true;
                Version version;
                if (IsConnected && Version.TryParse(value, out version))
                {
                    retVal = requiredVersion.CompareTo(version) < 0;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Shows the version read from DM030005 while connected. Unlike the other two version
        /// items, it sets no TargetInfo and performs no validation.
        /// </summary>
        protected sealed class DataItemVIRT_DP_VersionString : JetDataItem<string>
        {
            private string _osVersion = string.Empty;
            //VIRT_DP_VersionString
            public DataItemVIRT_DP_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override bool IsConnectable { get { return true; } }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);
                NotifyValueChanged();
            }

            protected override void UpdateState()
            {
                if (ConnectionState == JetConnectionState.Connected)
                {
                    // Write cache to detect change
                    var oldOSVersion = _osVersion;

                    Version version = null;
                    try
                    {
                        // This Data Item is not intended to be a setup param - that's why we do not use TryGetItem
                        var osVersion = GetItem<int>("DM030005").Value;

                        version = NumberUtilities.IntToVersion(osVersion);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get device version.");
                    }
                    _osVersion = version == null ? string.Empty : version.ToString(4);

                    if(!Equals(oldOSVersion, _osVersion))
                        NotifyValueChanged();
                }
            }

            public override string Value
            {
                get
                {
                    return (!IsConnected
                                ? string.Empty
                                : _osVersion);
                }
                set
                {
                    // Assignments are ignored; the shown value comes only from the cache.
                    var _ = Equals(Value, value);
                }
            }
        }

        #endregion
    }
}
