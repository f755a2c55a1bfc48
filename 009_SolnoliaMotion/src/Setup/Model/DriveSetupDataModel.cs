/*
 * Builds the setup data model for one drive axis. It adds the drive's device property items to the
 * shared setup items, creates a data item object for each item ID, and gives each item its unit,
 * value info, writability and remote accessors. CreateJetDataItem first reuses items that already
 * exist in the configuration model. It then looks for a nested DataItem class named after the item
 * ID, and otherwise falls back to the base item. The nested classes rebuild their state in
 * UpdateState from other items read through GetItem, such as the configured drive type, the
 * selected motor, the encoder type and the device manager version. When the model goes online, it
 * reads the motor type from the last downloaded ini file and hands it to the motor-selection item.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using static Solnolia.Common.Jet32.Rpc.DeviceManager;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Motion.Setup.Model.DataItems;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using DriveType = Solnolia.Common.Hardware.DriveType;

namespace Solnolia.Motion.Setup.Model
{
    /// <summary>
    /// This is the central data model class for a device connection to the
    /// underlying data model. This class provides all the interfaces
    /// that are hooked to the drive configuration process.
    /// </summary>
    public class DriveSetupDataModel : SetupDataModelBase
    {

        #region public Methods..................................................
        /// <summary>
        /// Builds the cached item info list, hooks the connection-state handler and creates the
        /// device manager version item, in that order.
        /// </summary>
        public DriveSetupDataModel(AxisConfigDataModel configDataModel)
            : base(configDataModel)
        {
            // DevicePropertyInfo.Items come first, so the drive's own infos lead the merged list.
            var itemInfoList = DevicePropertyInfo.Items.ToList();
            // Union keeps the first occurrence of infos that compare equal, so an info present in
            // both sources is listed once. The list is materialized here and returned as is by
            // GetDataItemInfos, without being rebuilt on later calls.
            _dataItemInfoList = itemInfoList.Union(base.GetDataItemInfos()).ToList();

            // Each switch to Online runs UpdateOnlineMotorType through this handler, so the
            // ini-file motor lookup repeats on every reconnect.
            this.ConnectionStateChanged += OnConnectionStateChanged;

            // device manager version
            _dmVersion = ((JetDataItemManager.JetIntDataItem)CreateJetDataItem("DM000101"));
            // The version item is created eagerly, and any change of its value raises
            // NotifyConfigurationChanged. The version-gated items re-read IdDM000101 in their
            // UpdateState and may change IsAvailable after such a notification.
            _dmVersion.ValueChanged += (_, __) => { NotifyConfigurationChanged(); };
        }
        #endregion

        /// <summary>
        /// Typed view of ConfigModel that IsSupported, IsWriteable and GetValueInfo use for
        /// DriveType, ConfiguredOSVersion and OperatingState. The as-cast gives null if ConfigModel
        /// is of another type.
        /// </summary>
        private AxisConfigDataModel AxisConfigModel
        {
            get { return ConfigModel as AxisConfigDataModel; }
        }

        /// <summary>
        /// Merged info list built once in the constructor; readonly, so the set of items this model
        /// reports never changes after construction.
        /// </summary>
        private readonly IEnumerable<IJetDataItemInfo> _dataItemInfoList;

        /// <summary>
        /// Held for the model's lifetime together with the ValueChanged subscription made in the
        /// constructor.
        /// </summary>
        private readonly JetDataItemManager.JetIntDataItem _dmVersion;

        private static bool CheckDeviceManagerVersion(Version actualVersion, Version requiredVersion)
        {
            bool result = true;
            // Both the null check and the comparison with the zero version must pass before the
            // real comparison runs. Otherwise result stays true.
            if ((actualVersion != null) && (actualVersion.CompareTo(DevicePropertyInfo.Version_0_0_0_0) > 0))
            {
                result &= actualVersion.CompareTo(requiredVersion) >= 0;
            }
            return result;
        }

        /// <summary>
        /// DeviceId is stored before base.Configure runs. Any connection-state callback raised
        /// while the base configures therefore reaches UpdateOnlineMotorType and GetAccessors with
        /// the new ID rather than the old one.
        /// </summary>
        public void Configure(IJet32Connection newConnection, IJetModule jetModule, int deviceId)
        {
            DeviceId = deviceId;
            base.Configure(newConnection, jetModule);

            // Defaults are written only after the base has taken the connection and module. A
            // module that is not an IAxis is ignored by SetInitialValues.
            SetInitialValues(jetModule as IAxis);
        }

        /// <summary>
        /// Copies catalog motor data into the motor parameter items, but only for drive types whose
        /// IsJetMoveX15xxx flag is set. All other drive types keep whatever values their items
        /// already hold.
        /// </summary>
        private void SetInitialValues(IAxis axis)
        {
            if (axis == null) return;
            // DriveTypeX is looked up from the axis and supplies the motor list used below.
            var type = DriveTypeX.Get(axis);

            //JetMove1500 Defaults
            if (axis.Info.DriveType.IsJetMoveX15xxx)
            {
                // Single() throws unless the drive type lists exactly one motor, so this branch
                // requires a one-motor drive type.
                var motor = type.MotorList.Single();

                // Each SetValue pairs an item ID with the matching Motor property, which is the
                // same property the MotorSettingBase subclass for that ID reads as its recommended
                // value.
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM040301), motor.CommutationOffset);

                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041110), motor.MomentOfInertia);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041101), motor.Inductance);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041102), motor.Resistance);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041103), motor.VoltageConstant);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041104), motor.TorqueConstant);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041105), motor.PolePairs);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041106), motor.MaxCurrent);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041107), motor.RatedCurrent);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041108), motor.RatedSpeed);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041109), motor.RatedTorque);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM041118), motor.ThermalTimeConstant);

                // These two items receive fixed integers instead of motor data; the values are
                // used as they stand.
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM040107), 5);
                SetValue(GetDataItemInfo(DevicePropertyInfo.IdDM040801X01), 2);
            }
        }

        /// <summary>
        /// Device ID passed to every RPC accessor built in GetAccessors. As an int it starts at 0,
        /// and UpdateOnlineMotorType does nothing while it is negative.
        /// </summary>
        private int DeviceId { get; set; }

        /// <summary>
        /// Acts only on the transition into Online; the Offline state and other states leave the
        /// motor item untouched.
        /// </summary>
        private void OnConnectionStateChanged(object sender, EventArgs e)
        {
            if (ConnectionState == JetConnectionState.Online)
            {
                UpdateOnlineMotorType();
            }
        }

        /// <summary>
        /// Reads the motor type from the last downloaded ini file and passes it to the
        /// motor-selection item. If no file exists or no matching line is found, the item gets the
        /// fallback ID 500, which the inline comment marks as the external motor.
        /// </summary>
        private void UpdateOnlineMotorType()
        {
            // A negative DeviceId skips the whole lookup, including the SetOnlineMotorType call at
            // the end.
            if (DeviceId < 0) return;

            // The motor-selection item is fetched or created first, so the catch block below
            // cannot leave it unset. The cast requires CreateJetDataItem to return a
            // DataItemDM041116 for this ID.
            var motorItem = (DataItemDM041116)CreateJetDataItem(DevicePropertyInfo.IdDM041116);
            // Fallback ID. It stays 500 when the file is missing, no line matches, the line has
            // five or fewer tokens, or an exception occurs before parsing.
            int motorId = 500; /* External Motor */
            try
            {
                // The path comes from the configuration model's item, not from this model, so it
                // reflects the configuration model's last download.
                var iniFilePath = ((IJetDataItem<string>)ConfigModel.GetItem("VIRT.Config.LastDownloadedIniFilePath")).Value;
                // A missing file, an empty path or a null path all make File.Exists return false,
                // so motorId keeps 500.
                if (File.Exists(iniFilePath))
                {
                    // Keeps lines that start with "#INFO" after trimming or that contain "11-16"
                    // anywhere, then takes the first of those containing "MOTOR_TYPE". A
                    // MOTOR_TYPE line that meets neither condition is never considered.
                    var motorLine = File.ReadAllLines(iniFilePath)
                        .Where(l => l.Trim().StartsWith("#INFO") || l.Contains("11-16"))
                        .ToList()
                        .FirstOrDefault(l => l.Contains("MOTOR_TYPE"));
                    // FirstOrDefault gives null when nothing matches, which IsNullOrEmpty catches.
                    if (!string.IsNullOrEmpty(motorLine))
                    {
                        // Splits on spaces and tabs and drops empty tokens, so runs of whitespace
                        // count as one separator. For a line such as "#INFO 11-16 MOTOR_TYPE =
                        // 123", the tokens are "#INFO", "11-16", "MOTOR_TYPE", "=" and "123", so
                        // parts[4] is "123".
                        var parts = motorLine.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        // A line with five or more tokens is needed for parts[4] to exist; shorter
                        // lines keep the fallback ID.
                        if (parts.Length > 4)
                        {
                            // When parts[4] is not an integer, int.TryParse sets its out argument
                            // to 0, so motorId becomes 0 rather than keeping 500.
                            int.TryParse(parts[4], out motorId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // File or cast errors are only written to trace output. Execution continues with
                // whatever motorId holds at that point.
                Trace.WriteLine(ex.ToString());
            }

            // Reached on every path once DeviceId is non-negative, so the motor item always
            // receives some ID, in the worst case the fallback.
            motorItem.SetOnlineMotorType(motorId);
        }

        #region Data Items......................................................
        /// <summary>
        /// Base for motor parameter items whose recommended value comes from the selected catalog
        /// motor. The setting delegate picks the Motor field, and its bool argument says whether
        /// the motor's alternative values apply. UpdateState decides the limits, the recommendation
        /// and editability from the selected motor ID. Only the external motor makes these items
        /// editable.
        /// </summary>
        protected abstract class MotorSettingBase<T> : JetDataItemManager.JetNumericDataItem<T>
            where T : IComparable<T>
        {
            /// <summary>
            /// Format: motor ID, recommended value, unit. Example: motor "M1", 2.5 and "A" give
            /// "Default value for M1: 2.5 A".
            /// </summary>
            protected const string VALUEDETAILS_TMPL = "Default value for {0}: {1} {2}";
            /// <summary>
            /// Same as the plain template plus the DC link voltage in brackets. Example: "Default
            /// value for M1: 2.5 A (560V)".
            /// </summary>
            protected const string VALUEDETAILS_TMPL_ALT = "Default value for {0}: {1} {2} ({3}V)";

            /// <summary>
            /// Maps a motor and the alternative-settings flag to this item's recommended value;
            /// assigned once in the constructor.
            /// </summary>
            private readonly Func<Motor, bool, T> setting;

            protected MotorSettingBase(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo, Func<Motor, bool, T> setting)
                : base(itemMgr, dataItemInfo)
            {
                // Assigned before the explicit UpdateState call, so that call sees the delegate.
                this.setting = setting;
                // Derives limits and recommendation right away, so a freshly created item already
                // reflects the current motor selection.
                UpdateState();
            }

            /// <summary>
            /// Last recommended value. It keeps its previous value when DriveSpecificLimits is set
            /// and the motor is missing or has Value 0.
            /// </summary>
            protected T RecommendedValue { get; private set; }

            /// <summary>
            /// Motor ID copied from the motor-selection item in UpdateState; Motor resolves it on
            /// demand.
            /// </summary>
            protected int MotorID { get; private set; }

            protected Motor Motor
            {
                // Resolves the ID through Motor.Get on each access, so callers must handle null
                // for IDs that Motor.Get does not resolve.
                get { return Motor.Get(MotorID); }
            }

            /// <summary>
            /// Recomputes the motor-dependent state. It reads the drive type and motor ID, then
            /// follows one of two regimes chosen by SpecialOptions.Motion.Eval.DriveSpecificLimits,
            /// and finally refreshes ValueDetails.
            /// </summary>
            protected override void UpdateState()
            {
                // UpdateState can run while setting is still null if it is called before the
                // assignment in the constructor, for example by a base constructor. Returning here
                // skips all state until the explicit call.
                if (setting == null) return;

                // Drive type from the configured axis; only the 400V test below uses it.
                var driveType = DriveType.Get(GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType).Value);
                var motorId = GetItem<int>(DevicePropertyInfo.IdDM041116);
                MotorID = motorId.Value;

                // With DriveSpecificLimits the base limits always stay, and the motor only
                // supplies the recommendation shown in the details. Without it, a catalog motor
                // pins the value range.
                if (Solnolia.Common.SpecialOptions.Motion.Eval.DriveSpecificLimits)
                {
                    // Base limits are restored before the motor is examined, so they apply to
                    // external and catalog motors alike in this regime.
                    UpdateMinMax();

                    // ID_EXTERNAL_MOTOR makes the item editable; RecommendedValue is left
                    // unchanged in this regime.
                    if (MotorID == Motor.ID_EXTERNAL_MOTOR) /* External Motor selected */
                    {
                        IsExternalMotor = true;
                    }
                    else
                    {
                        bool is400V = MotionUtilities.Is400VDevice(driveType);
                        var motor = Motor;
                        // A null motor or one with Value 0 yields no recommendation, and
                        // RecommendedValue keeps its previous value.
                        if ((motor != null) && (motor.Value != 0))
                        {
                            // The alternative values apply when the motor has them and its
                            // DCLinkVoltage does not fit the device. Example: a 400V device with a
                            // 320 V motor, or a non-400V device with a 560 V motor, gives true. A
                            // 400V device with a 560 V motor gives false.
                            bool useAlternativeSettings = (motor.HasAlternativeSettings) &&
                                                          ((is400V && (motor.DCLinkVoltage == 320)) ||
                                                           (!is400V && (motor.DCLinkVoltage == 560)));
                            var recommendedValue = setting.Invoke(motor, useAlternativeSettings);
                            RecommendedValue = recommendedValue;
                        }
                        IsExternalMotor = false;
                    }
                }
                else
                {
                    // In the regime without DriveSpecificLimits, the external motor gets the base
                    // limits and no recommendation (default(T), for example 0.0), and becomes
                    // editable.
                    if (MotorID == Motor.ID_EXTERNAL_MOTOR) /* External Motor selected */
                    {
                        IsExternalMotor = true;

                        UpdateMinMax();
                        RecommendedValue = default(T);
                    }
                    else
                    {
                        bool is400V = MotionUtilities.Is400VDevice(driveType);
                        var motor = Motor;
                        // With AdjustMinMaxValues, MinValue and MaxValue are set to one value,
                        // which leaves a single allowed value.
                        if (AdjustMinMaxValues)
                        {
                            // An unresolved motor pins the range to the item's current Value, so
                            // nothing else can be entered.
                            if (motor == null)
                            {
                                MinValue = Value;
                                MaxValue = Value;
                                RecommendedValue = Value;
                            }
                            else
                            {
                                bool useAlternativeSettings = (motor.HasAlternativeSettings) &&
                                                              ((is400V && (motor.DCLinkVoltage == 320)) ||
                                                               (!is400V && (motor.DCLinkVoltage == 560)));

                                // Example: a motor whose delegate yields 2.5 sets MinValue,
                                // MaxValue and RecommendedValue to 2.5, so 2.5 is the only allowed
                                // value.
                                var recommendedValue = setting.Invoke(motor, useAlternativeSettings);
                                MinValue = recommendedValue;
                                MaxValue = recommendedValue;
                                RecommendedValue = recommendedValue;
                            }
                        }
                        else
                        {
                            // Reached only when a subclass returns false from AdjustMinMaxValues:
                            // base limits, no recommendation.
                            UpdateMinMax();
                            RecommendedValue = default(T);
                        }

                        IsExternalMotor = false;
                    }
                }
                // Runs in every path after the state is set, so the details text matches the new
                // MotorID and RecommendedValue.
                UpdateValueDetails();
            }

            /// <summary>
            /// Hook that lets a subclass keep the base limits for catalog motors. None of the
            /// subclasses in this class override it, so the pinning branch is the one taken for
            /// them.
            /// </summary>
            protected virtual bool AdjustMinMaxValues
            {
                get { return true; }
            }

            /// <summary>
            /// Builds the hover text. For a resolved catalog motor it shows the default line,
            /// prefixed with the min/max information when DriveSpecificLimits is set. For the
            /// external motor, the unknown motor or an unresolved ID it shows only the min/max
            /// information.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;
                if ((motor != null) && (MotorID != Motor.ID_EXTERNAL_MOTOR) && (MotorID != Motor.ID_UNKNOWN_MOTOR))
                {
                    if (Solnolia.Common.SpecialOptions.Motion.Eval.DriveSpecificLimits)
                    {
                        var defaultLine = string.Format(VALUEDETAILS_TMPL, motor.ID, RecommendedValue, Unit);
                        // With the prefix, the two parts are joined by a newline. Trim removes the
                        // leading newline when GetMinMaxDefaultInfo returns an empty string.
                        ValueDetails = string.Format("{0}\n{1}", GetMinMaxDefaultInfo(), defaultLine).Trim();
                    }
                    else
                    {
                        ValueDetails = string.Format(VALUEDETAILS_TMPL, motor.ID, RecommendedValue, Unit);
                    }
                }
                else
                {
                    ValueDetails = GetMinMaxDefaultInfo();
                }
            }

            /// <summary>
            /// Backing field; false until UpdateState first sees the external motor.
            /// </summary>
            private bool _isExternal;

            private bool IsExternalMotor
            {
                get { return _isExternal; }
                set
                {
                    // The notification is raised only on a real change, so repeated UpdateState
                    // calls do not flood listeners with CanEdit changes.
                    if (_isExternal != value)
                    {
                        _isExternal = value;
                        // CanEdit is computed from this flag, so its listeners are notified under
                        // the CanEdit property name.
                        NotifyPropertyChanged(PropertyCanEdit);
                    }
                }
            }

            public override bool CanEdit
            {
                get
                {
                    // An item is editable only while the external motor is selected and the base
                    // also allows editing. Catalog motors make the value read-only whatever the
                    // base says.
                    return IsExternalMotor && base.CanEdit;
                }
                set
                {
                    // The setter passes straight to the base, so the stored base flag still takes
                    // part in the getter.
                    base.CanEdit = value;
                }
            }
        }

        /// <summary>
        /// Each of these subclasses only supplies the Motor field to read. The discarded bool means
        /// the value does not depend on the DC link voltage, so the alternative-settings flag has
        /// no effect.
        /// </summary>
        protected sealed class DataItemDM040301 : MotorSettingBase<double>
        {
            public DataItemDM040301(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, _) => motor.CommutationOffset)
            {
            }
        }

        protected sealed class DataItemDM041101 : MotorSettingBase<double>
        {
            public DataItemDM041101(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, _) => motor.Inductance)
            {
            }
        }

        protected sealed class DataItemDM041102 : MotorSettingBase<double>
        {
            public DataItemDM041102(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, _) => motor.Resistance)
            {
            }
        }

        protected sealed class DataItemDM041103 : MotorSettingBase<double>
        {
            public DataItemDM041103(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, _) => motor.VoltageConstant)
            {
            }
        }

        protected sealed class DataItemDM041104 : MotorSettingBase<double>
        {
            public DataItemDM041104(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, _) => motor.TorqueConstant)
            {
            }
        }

        /// <summary>
        /// Integer-typed setting, so MinValue, MaxValue and RecommendedValue are ints and
        /// default(T) for the external motor is 0.
        /// </summary>
        protected sealed class DataItemDM041105 : MotorSettingBase<int>
        {
            public DataItemDM041105(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, _) => motor.PolePairs)
            {
            }
        }

        protected sealed class DataItemDM041106 : MotorSettingBase<double>
        {
            /// <summary>
            /// Uses MaxCurrentAlt when UpdateState decides that the alternative settings apply,
            /// otherwise MaxCurrent.
            /// </summary>
            public DataItemDM041106(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => (useAltSettings) ? motor.MaxCurrentAlt : motor.MaxCurrent)
            {
            }

            /// <summary>
            /// For catalog motors with alternative settings, both values are listed, one line per
            /// DC link voltage, instead of the single default line. All other cases fall back to
            /// the base details.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;
                if ((motor != null) && (MotorID != Motor.ID_EXTERNAL_MOTOR) && (MotorID != Motor.ID_UNKNOWN_MOTOR) && Motor.HasAlternativeSettings)
                {
                    int baseDCLinkVoltage = Motor.DCLinkVoltage;
                    // The other voltage is derived from the motor's base voltage. Example: 320
                    // gives 560, and any other value, such as 560, gives 320.
                    int altDCLinkVoltage = (baseDCLinkVoltage == 320) ? 560 : 320;

                    StringBuilder sb = new StringBuilder();
                    // ReSharper disable once UseStringInterpolation
                    sb.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrent, Unit, baseDCLinkVoltage));
                    // ReSharper disable once UseStringInterpolation
                    sb.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrentAlt, Unit, altDCLinkVoltage));
                    // AppendLine leaves a trailing newline after the second line; the text is not
                    // trimmed here.
                    ValueDetails = sb.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        protected sealed class DataItemDM041107 : MotorSettingBase<double>
        {
            /// <summary>
            /// Current setting that switches to RatedCurrentAlt under the same alternative-settings
            /// rule as the other Alt-aware items.
            /// </summary>
            public DataItemDM041107(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => (useAltSettings) ? motor.RatedCurrentAlt : motor.RatedCurrent)
            {
            }

            /// <summary>
            /// Same two-line layout as the maximum-current item, using RatedCurrent for the base
            /// voltage and RatedCurrentAlt for the other voltage.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;
                if ((motor != null) && (MotorID != Motor.ID_EXTERNAL_MOTOR) && (MotorID != Motor.ID_UNKNOWN_MOTOR) && Motor.HasAlternativeSettings)
                {
                    int baseDCLinkVoltage = Motor.DCLinkVoltage;
                    int altDCLinkVoltage = (baseDCLinkVoltage == 320) ? 560 : 320;

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrent, Unit, baseDCLinkVoltage));
                    sb.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrentAlt, Unit, altDCLinkVoltage));
                    ValueDetails = sb.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        protected sealed class DataItemDM041108 : MotorSettingBase<double>
        {
            /// <summary>
            /// Speed setting whose value switches to RatedSpeedAlt under the same
            /// alternative-settings rule. DataItemDM040502 reads this item's value when offline.
            /// </summary>
            public DataItemDM041108(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => (useAltSettings) ? motor.RatedSpeedAlt : motor.RatedSpeed)
            {
            }

            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;
                if ((motor != null) && (MotorID != Motor.ID_EXTERNAL_MOTOR) && (MotorID != Motor.ID_UNKNOWN_MOTOR) && Motor.HasAlternativeSettings)
                {
                    int baseDCLinkVoltage = Motor.DCLinkVoltage;
                    int altDCLinkVoltage = (baseDCLinkVoltage == 320) ? 560 : 320;

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeed, Unit, baseDCLinkVoltage));
                    sb.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeedAlt, Unit, altDCLinkVoltage));
                    ValueDetails = sb.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        /// <summary>
        /// Torque setting with the same Alt switch. DataItemDM040602 multiplies this item's value
        /// by a percentage when offline.
        /// </summary>
        protected sealed class DataItemDM041109 : MotorSettingBase<double>
        {
            public DataItemDM041109(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => (useAltSettings) ? motor.RatedTorqueAlt : motor.RatedTorque)
            {
            }

            protected override void UpdateValueDetails()
            {
                Motor motor = Motor;
                if ((motor != null) && (MotorID != Motor.ID_EXTERNAL_MOTOR) && (MotorID != Motor.ID_UNKNOWN_MOTOR) && Motor.HasAlternativeSettings)
                {
                    int baseDCLinkVoltage = Motor.DCLinkVoltage;
                    int altDCLinkVoltage = (baseDCLinkVoltage == 320) ? 560 : 320;

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedTorque, Unit, baseDCLinkVoltage));
                    sb.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedTorqueAlt, Unit, altDCLinkVoltage));
                    ValueDetails = sb.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        /// <summary>
        /// Setting with no alternative value. DataItemDM041004 uses this item's value as its own
        /// MinValue.
        /// </summary>
        protected sealed class DataItemDM041110 : MotorSettingBase<double>
        {
            public DataItemDM041110(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, _) => motor.MomentOfInertia)
            {
            }
        }

        /// <summary>
        /// Enum item hidden on a connected device whose device manager version is below the version
        /// DevicePropertyInfo requires for this ID. Offline, only the base availability counts.
        /// </summary>
        protected sealed class DataItemDM041117 : JetDataItemManager.JetIntEnumDataItem
        {
            /// <summary>
            /// Looked up once per type from DevicePropertyInfo and shared by all instances.
            /// </summary>
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion(DevicePropertyInfo.IdDM041117);
            /// <summary>
            /// Last version read from IdDM000101. It starts null, and a null version passes
            /// CheckDeviceManagerVersion.
            /// </summary>
            private Version _dmVersion;

            public DataItemDM041117(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                // The old version is kept only to detect a change after the base update has run.
                var oldDmVersion = _dmVersion;
                // Re-read on each UpdateState, so a version change reported by the device item is
                // picked up here.
                _dmVersion = NumberUtilities.IntToVersion(GetItem<int>(DevicePropertyInfo.IdDM000101).Value);

                // Runs the base state update before the notifications, so listeners that re-query
                // IsAvailable see the refreshed base state.
                base.UpdateState();

                // IsAvailable and IsConnectable depend on the version, so both are announced
                // whenever it changes, including the first change from null.
                if (!Equals(_dmVersion, oldDmVersion))
                {
                    NotifyPropertyChanged(PropertyIsAvailable);
                    NotifyPropertyChanged("IsConnectable");
                }
            }

            public override bool IsAvailable
            {
                get
                {
                    bool result = base.IsAvailable;
                    // Connection state is taken from the version item rather than from this item.
                    var connectionState = GetItem<int>(DevicePropertyInfo.IdDM000101).ConnectionState;
                    // Offline, the device manager version is not checked at all, so the item stays
                    // available for offline editing.
                    if (connectionState != JetConnectionState.Offline)
                    {
                        result &= CheckDeviceManagerVersion(_dmVersion, RequiredMinVersion);
                    }
                    return result;
                }
            }

            /// <summary>
            /// Requires both the base condition and availability, so an item hidden by the version
            /// check is never connected.
            /// </summary>
            protected internal override bool IsConnectable
            {
                get
                {
                    return base.IsConnectable && IsAvailable;
                }
            }

            public override IJet32RemoteAccess RemoteAccess
            {
                get
                {
                    // With no accessor returned, an unavailable item cannot be read from or
                    // written to the device.
                    if (!IsAvailable) return null;
                    return base.RemoteAccess;
                }
            }
        }

        protected sealed class DataItemDM041118 : MotorSettingBase<double>
        {
            /// <summary>
            /// Gated by the minimum version that DevicePropertyInfo reports for IdDM041116, not for
            /// this item's own ID. Otherwise the version gating matches DataItemDM041117, applied
            /// on top of the motor-setting behaviour.
            /// </summary>
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion(DevicePropertyInfo.IdDM041116);
            private Version _dmVersion;

            public DataItemDM041118(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, _) => motor.ThermalTimeConstant)
            {
            }

            /// <summary>
            /// The override runs both from the explicit call in the MotorSettingBase constructor
            /// and on later updates. base.UpdateState here is the motor logic of MotorSettingBase.
            /// </summary>
            protected override void UpdateState()
            {
                var oldDmVersion = _dmVersion;
                _dmVersion = NumberUtilities.IntToVersion(GetItem<int>(DevicePropertyInfo.IdDM000101).Value);

                base.UpdateState();

                if (!Equals(_dmVersion, oldDmVersion))
                {
                    NotifyPropertyChanged(PropertyIsAvailable);
                    NotifyPropertyChanged("IsConnectable");
                }
            }

            public override bool IsAvailable
            {
                get
                {
                    bool result = base.IsAvailable;
                    var connectionState = GetItem<int>(DevicePropertyInfo.IdDM000101).ConnectionState;
                    if (connectionState != JetConnectionState.Offline)
                    {
                        result &= CheckDeviceManagerVersion(_dmVersion, RequiredMinVersion);
                    }
                    return result;
                }
            }

            protected internal override bool IsConnectable
            {
                get
                {
                    return base.IsConnectable && IsAvailable;
                }
            }

            public override IJet32RemoteAccess RemoteAccess
            {
                get
                {
                    if (!IsAvailable) return null;
                    return base.RemoteAccess;
                }
            }
        }

        protected sealed class DataItemDM041119 : JetDataItemManager.JetIntEnumDataItem
        {
            /// <summary>
            /// Same version gating as DataItemDM041117, using the minimum version registered for
            /// this item's own ID.
            /// </summary>
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion(DevicePropertyInfo.IdDM041119);
            private Version _dmVersion;

            public DataItemDM041119(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                var oldDmVersion = _dmVersion;
                _dmVersion = NumberUtilities.IntToVersion(GetItem<int>(DevicePropertyInfo.IdDM000101).Value);

                base.UpdateState();

                if (!Equals(_dmVersion, oldDmVersion))
                {
                    NotifyPropertyChanged(PropertyIsAvailable);
                    NotifyPropertyChanged("IsConnectable");
                }
            }

            public override bool IsAvailable
            {
                get
                {
                    bool result = base.IsAvailable;
                    var connectionState = GetItem<int>(DevicePropertyInfo.IdDM000101).ConnectionState;
                    if (connectionState != JetConnectionState.Offline)
                    {
                        result &= CheckDeviceManagerVersion(_dmVersion, RequiredMinVersion);
                    }
                    return result;
                }
            }

            protected internal override bool IsConnectable
            {
                get
                {
                    return base.IsConnectable && IsAvailable;
                }
            }

            public override IJet32RemoteAccess RemoteAccess
            {
                get
                {
                    if (!IsAvailable) return null;
                    return base.RemoteAccess;
                }
            }
        }

        /// <summary>
        /// Restricts the enum options by drive family. The tested family keeps only option value 5;
        /// all other families drop value 5 and keep options inside the parsed MinValue..MaxValue
        /// range.
        /// </summary>
        protected sealed class DataItemDM040107 : JetDataItemManager.JetIntEnumDataItem
        {
            public DataItemDM040107(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // Options are computed at construction, so a new item never offers values outside
                // the filter.
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                var driveType = DriveType.Get(GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType).Value);

                // Value info comes from the context, which for this model means GetValueInfo with
                // the configured drive type.
                var valueInfo = Context.GetValueInfo(ItemInfo);
                var validEnumValues = valueInfo.EnumItem.Options;

                // DriveType.Get is used without a null check, so the configured drive type must
                // resolve.
                if (driveType.DriveFamily == DriveFamily.IndraDrive) // Only Speed for Indra
                {
                    validEnumValues = validEnumValues.Where(o => o.Value.Equals(5));
                }
                else // all others Speed is not supported
                {
                    int min, max;
                    // The Where filters are deferred and read min and max when the options are
                    // enumerated. Neither variable changes after TryParse, so the bounds stay
                    // fixed.
                    validEnumValues = validEnumValues.Where(o => !o.Value.Equals(5));
                    // An unparsable or empty MinValue or MaxValue leaves that side unbounded.
                    // Example: MinValue "1" and MaxValue "4" keep the options 1 to 4 except 5,
                    // which was removed before.
                    if (int.TryParse(valueInfo.MinValue, out min))
                    {
                        validEnumValues = validEnumValues.Where(o => o.Value.CompareTo(min) >= 0);
                    }
                    if (int.TryParse(valueInfo.MaxValue, out max))
                    {
                        validEnumValues = validEnumValues.Where(o => o.Value.CompareTo(max) <= 0);
                    }
                }

                // The result is a deferred query, so it is evaluated again each time
                // ValidEnumOptions is enumerated.
                ValidEnumOptions = validEnumValues;
            }
        }

        /// <summary>
        /// Double item wrapped in JetDataItemInfoWrapperRW so its info always reports writable,
        /// combined with the same device-manager version gating as DataItemDM041117.
        /// </summary>
        protected sealed class DataItemDM040111 : JetDataItemManager.JetDoubleDataItem
        {
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion(DevicePropertyInfo.IdDM040111);
            private Version _dmVersion;

            public DataItemDM040111(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoWrapperRW(dataItemInfo))
            {
                // Unlike the other version-gated items, this one runs UpdateState in its
                // constructor, so _dmVersion is read at creation time.
                UpdateState();
            }

            protected override void UpdateState()
            {
                var oldDmVersion = _dmVersion;
                _dmVersion = NumberUtilities.IntToVersion(GetItem<int>(DevicePropertyInfo.IdDM000101).Value);

                base.UpdateState();

                if (!Equals(_dmVersion, oldDmVersion))
                {
                    NotifyPropertyChanged(PropertyIsAvailable);
                    NotifyPropertyChanged("IsConnectable");
                }
            }

            public override bool IsAvailable
            {
                get
                {
                    bool result = base.IsAvailable;
                    var connectionState = GetItem<int>(DevicePropertyInfo.IdDM000101).ConnectionState;
                    if (connectionState != JetConnectionState.Offline)
                    {
                        result &= CheckDeviceManagerVersion(_dmVersion, RequiredMinVersion);
                    }
                    return result;
                }
            }

            protected internal override bool IsConnectable
            {
                get
                {
                    return base.IsConnectable && IsAvailable;
                }
            }

            public override IJet32RemoteAccess RemoteAccess
            {
                get
                {
                    if (!IsAvailable) return null;
                    return base.RemoteAccess;
                }
            }
        }

        /// <summary>
        /// Removes option value 2 while encoder 2 is used as an external axis; otherwise every
        /// option is offered.
        /// </summary>
        protected sealed class DataItemDM040401 : JetDataItemManager.JetIntEnumDataItem
        {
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
                var encoder2AsAxis = GetItem<int>(DevicePropertyInfo.IdVIRTConfigAxisEncoder2AsExternalAxis);
                // Any positive value counts as in use; 0 and negative values leave the full option
                // list.
                bool encoder2IsUsedAsExtAxis = encoder2AsAxis.Value > 0;

                var valueInfo = Context.GetValueInfo(ItemInfo);
                var validEnumValues = valueInfo.EnumItem.Options;
                //Only One Cable
                if (encoder2IsUsedAsExtAxis)
                {
                    validEnumValues = validEnumValues.Where(o => !o.Value.Equals(2));
                }

                ValidEnumOptions = validEnumValues;
            }
        }

        /// <summary>
        /// Read-only value computed from two other items while offline; online, the device value is
        /// left untouched.
        /// </summary>
        protected sealed class DataItemDM040502 : JetDataItemManager.JetDoubleDataItem
        {
            public DataItemDM040502(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoWrapperRW(dataItemInfo))
            {
                UpdateState();
            }

            /// <summary>
            /// The offline value is set only while offline; in other connection states this method
            /// changes nothing.
            /// </summary>
            protected override void UpdateState()
            {
                // Update offline value...
                if (ConnectionState == JetConnectionState.Offline)
                {
                    var maxSpeedDriveTypeLimitInRPM = GetItem<double>(DevicePropertyInfo.IdDM041108);
                    var maxVelPreInRPM = GetItem<double>(DevicePropertyInfo.IdDM040501);

                    // Product of the speed limit and a percentage divided by 100. Example: 3000 ×
                    // 80 / 100 = 2400.
                    OfflineValue = maxSpeedDriveTypeLimitInRPM.Value * maxVelPreInRPM.Value / 100;
                }
            }

            /// <summary>
            /// Never editable, and the empty setter drops attempts to enable editing.
            /// </summary>
            public override bool CanEdit
            {
                get
                {
                    return false;
                }
                set { }
            }
        }

        /// <summary>
        /// Same offline computation as DataItemDM040502, for torque.
        /// </summary>
        protected sealed class DataItemDM040602 : JetDataItemManager.JetDoubleDataItem
        {
            public DataItemDM040602(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoWrapperRW(dataItemInfo))
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                // Update offline value...
                if (ConnectionState == JetConnectionState.Offline)
                {
                    var maxTorqueDriveTypeLimitInNm = GetItem<double>(DevicePropertyInfo.IdDM041109);
                    var maxTorqueLimitInPercent = GetItem<double>(DevicePropertyInfo.IdDM040601);

                    // Example: 12 × 50 / 100 = 6, in the unit of the DataItemDM041109 item.
                    OfflineValue = maxTorqueDriveTypeLimitInNm.Value * maxTorqueLimitInPercent.Value / 100;
                }
            }

            public override bool CanEdit
            {
                get
                {
                    return false;
                }
                set { }
            }
        }

        /// <summary>
        /// For the tested drive family, only option value 0 remains and DefaultValue becomes 0.
        /// Other families keep every option of EnumItem.
        /// </summary>
        protected sealed class DataItemDM040702 : JetDataItemManager.JetIntEnumDataItem
        {
            public DataItemDM040702(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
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
                var driveType = DriveType.Get(GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType).Value);

                var validEnumItems = (EnumItem.Options);
                if (driveType.DriveFamily == DriveFamily.IndraDrive)
                {
                    validEnumItems = validEnumItems.Where(o => o.Value.Equals(0));
                    // DefaultValue is set only in this branch. For other families it keeps its
                    // previous value, even if it was set to 0 by an earlier update under this
                    // family.
                    DefaultValue = 0;
                }

                ValidEnumOptions = validEnumItems;
            }
        }

        /// <summary>
        /// Same rule as DataItemDM040702: only value 0, and default 0, for the tested drive family.
        /// </summary>
        protected sealed class DataItemDM040703 : JetDataItemManager.JetIntEnumDataItem
        {
            public DataItemDM040703(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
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
                var driveType = DriveType.Get(GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType).Value);

                var validEnumItems = (EnumItem.Options);
                if (driveType.DriveFamily == DriveFamily.IndraDrive)
                {
                    validEnumItems = validEnumItems.Where(o => o.Value.Equals(0));
                    DefaultValue = 0;
                }

                ValidEnumOptions = validEnumItems;
            }
        }

        /// <summary>
        /// Offers only the encoder IDs that the configured drive type lists for its configured OS
        /// version, in the order GetEncoders returns them.
        /// </summary>
        protected sealed class DataItemDM040801X01 : JetDataItemManager.JetIntEnumDataItem
        {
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
                var driveType = GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType);
                var osVersion = GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisOSVersion);

                var validEnumOptions = new List<IJetEnumOption>();
                // The OS version string is parsed first because GetEncoders filters by version.
                var version = NumberUtilities.ParseVersion(osVersion.Value);
                var driveTypeX = DriveTypeX.Get(driveType.Value);
                foreach (var encoderID in driveTypeX.GetEncoders(version))
                {
                    // EnumItem.GetOption maps each encoder ID to its enum option. An ID with no
                    // option adds whatever GetOption returns for it.
                    validEnumOptions.Add(EnumItem.GetOption(encoderID));
                }

                ValidEnumOptions = validEnumOptions;
            }
        }

        /// <summary>
        /// Integer item whose info can be switched to read-only at run time through HideValue. The
        /// two encoder-resolution items derive from it.
        /// </summary>
        protected class DataItemDM040802X : JetDataItemManager.JetIntDataItem
        {
            public DataItemDM040802X(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoDM040802X(dataItemInfo))
            {
            }

            /// <summary>
            /// Sets the info's HideValue flag. Only on a change does it announce Value and CanEdit
            /// and raise OnConfigurationChanged, so repeated calls with the same flag are silent.
            /// </summary>
            protected void UpdateReadonlyState(bool b)
            {
                // The constructor always installs a JetDataItemInfoDM040802X, which is what this
                // cast relies on.
                var info = ItemInfo as JetDataItemInfoDM040802X;
                if (info.HideValue != b)
                {
                    info.HideValue = b;
                    // The value and editability are re-announced because IsReadOnly of the info
                    // changes with HideValue.
                    NotifyPropertyChanged(PropertyValue);
                    NotifyPropertyChanged(PropertyCanEdit);
                    OnConfigurationChanged(null, null);
                }
            }

            /// <summary>
            /// Derived info that forwards most members to the wrapped info. IsReadOnly is
            /// additionally forced true by HideValue, and Osci, Group and BitItemInfos are fixed.
            /// </summary>
            private class JetDataItemInfoDM040802X : IJetDerivedDataItemInfo
            {
                private readonly IJetDataItemInfo _baseInfo;

                public JetDataItemInfoDM040802X(IJetDataItemInfo baseInfo)
                {
                    _baseInfo = baseInfo;
                    // Starts visible and writable as far as this flag is concerned; the base
                    // info's own read-only flag still applies.
                    HideValue = false;
                }

                public bool HideValue { get; set; }

                public IJetDataItemInfo BaseItem
                {
                    get { return _baseInfo; }
                }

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
                    // Read-only when either the base info says so or HideValue is set. Example: a
                    // writable base info with HideValue true reports true.
                    get { return _baseInfo.IsReadOnly || HideValue; }
                }

                public bool Osci
                {
                    get { return false; }
                }

                public string Group
                {
                    get { return string.Empty; }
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
                    // A new empty list on every call, so callers cannot change shared state
                    // through it.
                    get { return new List<IJetBitItemInfo>(); }
                }
            }
        }

        /// <summary>
        /// Resolution item for encoder 1. Its name, unit, editability and read-only state follow
        /// the encoder type selected in IdDM040801X01.
        /// </summary>
        protected sealed class DataItemDM040802X01 : DataItemDM040802X
        {
            /// <summary>
            /// Encoder type value that switches the item to the alternative name with an empty
            /// unit.
            /// </summary>
            private const int Resolver = 1;
            /// <summary>
            /// Alternative display name loaded once per type from the resource manager of
            /// DevicePropertyInfo.
            /// </summary>
            private static readonly string AltName = MotionResources.GetResourceManager(typeof(DevicePropertyInfo)).GetString("DM040802X01_2");
            /// <summary>
            /// A null name or unit means the base value is used; Update sets these fields.
            /// </summary>
            private string _name;
            private string _unit;
            /// <summary>
            /// Starts false and is set by the Update call made in the constructor.
            /// </summary>
            private bool _canEdit;

            public DataItemDM040802X01(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var encoderTypeItem = this.GetItem<int>(DevicePropertyInfo.IdDM040801X01);
                var value = encoderTypeItem.Value;

                // Read-only by default for encoder types that DevicePropertyInfo marks as having a
                // fixed resolution.
                bool readOnly = DevicePropertyInfo.IsEncoderResolutionReadonly(value);

                bool enabled = true;
                // Encoder types matched by IsHiperfaceEncoder or IsTamagawaEncoder depend on the
                // drive type. Other types stay enabled with their default read-only flag.
                if (DevicePropertyInfo.IsHiperfaceEncoder(value) || DevicePropertyInfo.IsTamagawaEncoder(value))
                {
                    var driveType = GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType);
                    var type = DriveType.Get(driveType.Value);
                    // An unresolved drive type keeps enabled true and leaves readOnly unchanged.
                    if (type != null)
                    {
                        // Drives with IsJetMove5xx set make the item enabled and clear readOnly.
                        // Any other drive disables it and keeps readOnly. Example: a
                        // fixed-resolution encoder on a 5xx drive gives enabled true and readOnly
                        // false.
                        enabled = type.IsJetMove5xx;
                        readOnly &= !type.IsJetMove5xx;
                    }
                }

                if (value == Resolver)
                {
                    // string.Empty, not null, is passed as the unit, so Unit returns an empty unit
                    // instead of the base unit.
                    Update(AltName, string.Empty, enabled);
                }
                else
                {
                    // Null values make Name and Unit fall back to the base info.
                    Update(null, null, enabled);
                }

                // Runs last, so the HideValue notifications follow the name, unit and CanEdit
                // notifications.
                UpdateReadonlyState(readOnly);
            }

            // ReSharper disable once CodeAnnotationAnalyzer
            private void Update(string name, string unit, bool canEdit)
            {
                // Compares each field with its new value and raises the matching notification only
                // on a change.
                if (!Equals(_name, name))
                {
                    _name = name;
                    NotifyPropertyChanged(PropertyName);
                }

                if (!Equals(_unit, unit))
                {
                    _unit = unit;
                    NotifyPropertyChanged(PropertyUnit);
                }

                if (!Equals(_canEdit, canEdit))
                {
                    _canEdit = canEdit;
                    NotifyPropertyChanged(PropertyCanEdit);
                }
            }

            public override string Name
            {
                get
                {
                    // A null override falls back to the base name.
                    return _name ?? base.Name;
                }
            }

            public override string Unit
            {
                get
                {
                    return _unit ?? base.Unit;
                }
            }

            public override bool CanEdit
            {
                get
                {
                    // Editable only while Update enabled the item and the base allows editing. The
                    // base includes the read-only info set through HideValue.
                    return _canEdit && base.CanEdit;
                }
            }
        }

        /// <summary>
        /// Encoder 2 type options, taken from GetEncoders with the second argument 2 for the
        /// configured drive type and OS version.
        /// </summary>
        protected sealed class DataItemDM040801X02 : JetDataItemManager.JetIntEnumDataItem
        {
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
                var driveType = GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType);
                var osVersion = GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisOSVersion);

                var validEnumOptions = new List<IJetEnumOption>();
                var version = NumberUtilities.ParseVersion(osVersion.Value);
                var driveTypeX = DriveTypeX.Get(driveType.Value);
                foreach (int encoderID in driveTypeX.GetEncoders(version, 2).ToList())
                {
                    validEnumOptions.Add(EnumItem.GetOption(encoderID));
                }

                ValidEnumOptions = validEnumOptions;
            }
        }

        /// <summary>
        /// Shown only when the encoder type chosen in IdDM040801X01 is an absolute encoder
        /// according to DevicePropertyInfo.
        /// </summary>
        protected sealed class DataItemDM040808X01 : JetDataItemManager.JetIntDataItem
        {
            public DataItemDM040808X01(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var encoderTypeItem = this.GetItem<int>(DevicePropertyInfo.IdDM040801X01);
                var value = encoderTypeItem.Value;
                // Recomputed on each UpdateState, so switching the encoder type hides or shows the
                // item at once.
                IsAvailable = DevicePropertyInfo.IsAbsoluteEncoder(value);
            }
        }

        /// <summary>
        /// Resolution item for encoder 2, following IdDM040801X02. Unlike the encoder 1 item, only
        /// IsHiperfaceEncoder types depend on the drive type.
        /// </summary>
        protected sealed class DataItemDM040802X02 : DataItemDM040802X
        {
            private const int Resolver = 1;
            /// <summary>
            /// Display name used when encoder 2 is set to the Resolver value.
            /// </summary>
            private static readonly string ResolverPolePairCount = MotionResources.GetResourceManager(typeof(DevicePropertyInfo)).GetString("DM040802X02_2");
            private string _name;
            private string _unit;
            private bool _canEdit;

            public DataItemDM040802X02(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var encoderTypeItem = this.GetItem<int>(DevicePropertyInfo.IdDM040801X02);
                var value = encoderTypeItem.Value;

                bool readOnly = DevicePropertyInfo.IsEncoderResolutionReadonly(value);

                bool enabled = true;
                // Encoder types matched by IsTamagawaEncoder are not special-cased here, so they
                // keep enabled true and the default read-only flag.
                if (DevicePropertyInfo.IsHiperfaceEncoder(value))
                {
                    var driveType = GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType);
                    var type = DriveType.Get(driveType.Value);
                    if (type != null)
                    {
                        enabled = type.IsJetMove5xx;
                        readOnly &= !type.IsJetMove5xx;
                    }
                }

                if (value == Resolver)
                {
                    Update(ResolverPolePairCount, string.Empty, enabled);
                }
                else
                {
                    Update(null, null, enabled);
                }
                UpdateReadonlyState(readOnly);
            }

            // ReSharper disable once CodeAnnotationAnalyzer
            private void Update(string name, string unit, bool canEdit)
            {
                // Same change-only notification logic as the encoder 1 item.
                if (!Equals(_name, name))
                {
                    _name = name;
                    NotifyPropertyChanged(PropertyName);
                }

                if (!Equals(_unit, unit))
                {
                    _unit = unit;
                    NotifyPropertyChanged(PropertyUnit);
                }

                if (!Equals(_canEdit, canEdit))
                {
                    _canEdit = canEdit;
                    NotifyPropertyChanged(PropertyCanEdit);
                }
            }

            public override string Name
            {
                get
                {
                    return _name ?? base.Name;
                }
            }

            public override string Unit
            {
                get
                {
                    return _unit ?? base.Unit;
                }
            }

            public override bool CanEdit
            {
                get
                {
                    return _canEdit && base.CanEdit;
                }
            }
        }

        /// <summary>
        /// Shown only when encoder 2's type is an absolute encoder according to DevicePropertyInfo.
        /// </summary>
        protected sealed class DataItemDM040808X02 : JetDataItemManager.JetIntDataItem
        {
            public DataItemDM040808X02(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var encoderTypeItem = this.GetItem<int>(DevicePropertyInfo.IdDM040801X02);
                var value = encoderTypeItem.Value;
                IsAvailable = DevicePropertyInfo.IsAbsoluteEncoder(value);
            }
        }

        /// <summary>
        /// Double item whose lower limit follows the value of the DataItemDM041110 item; no
        /// UpdateState runs in its constructor.
        /// </summary>
        protected sealed class DataItemDM041004 : JetDataItemManager.JetDoubleDataItem
        {
            public DataItemDM041004(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                var minCurrentLim = GetItem<double>(DevicePropertyInfo.IdDM041110);
                // Only MinValue is moved. Example: a value of 0.8 in that item makes 0.8 the new
                // minimum while MaxValue stays unchanged.
                MinValue = minCurrentLim.Value;
                // The details are refreshed so the shown limits match the new minimum.
                UpdateValueDetails();
            }
        }

        /// <summary>
        /// For the tested drive family, only option values 4, 5 and 6 remain. Other families keep
        /// the options inside the parsed MinValue..MaxValue range, with an unparsable bound left
        /// open.
        /// </summary>
        protected sealed class DataItemDM041112 : JetDataItemManager.JetIntEnumDataItem
        {
            public DataItemDM041112(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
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
                var driveType = DriveType.Get(GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType).Value);

                var valueInfo = Context.GetValueInfo(ItemInfo);
                var validEnumValues = valueInfo.EnumItem.Options;

                if (driveType.DriveFamily == DriveFamily.IndraDrive) // Only Secure-Off for Indra
                {
                    validEnumValues = validEnumValues.Where(o => o.Value.Equals(4) || o.Value.Equals(5) || o.Value.Equals(6));
                }
                else
                {
                    int min, max;
                    if (int.TryParse(valueInfo.MinValue, out min))
                    {
                        validEnumValues = validEnumValues.Where(o => o.Value.CompareTo(min) >= 0);
                    }
                    if (int.TryParse(valueInfo.MaxValue, out max))
                    {
                        validEnumValues = validEnumValues.Where(o => o.Value.CompareTo(max) <= 0);
                    }
                }

                ValidEnumOptions = validEnumValues;
            }
        }

        /// <summary>
        /// Drive types with IsJetMove10xx set get every option. Any other drive type, including an
        /// unresolved one, gets only the option with value 1.
        /// </summary>
        protected sealed class DataItemDM041115 : JetDataItemManager.JetIntEnumDataItem
        {
            public DataItemDM041115(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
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
                var driveType = DriveType.Get(GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType).Value);

                var validEnumOptions = new List<IJetEnumOption>();
                var valueInfo = Context.GetValueInfo(ItemInfo);
                // A null drive type is tested before IsJetMove10xx, so an unresolved drive type
                // takes the single-option branch instead of throwing.
                if ((driveType != null) && driveType.IsJetMove10xx)
                {
                    validEnumOptions.AddRange(valueInfo.EnumItem.Options);
                }
                else
                {
                    validEnumOptions.Add(valueInfo.EnumItem.GetOption(1)); //SineWave only
                }

                ValidEnumOptions = validEnumOptions;
            }
        }

        /// <summary>
        /// Motor-selection item. Its options come from its own MotorEnumItem, which is filled from
        /// the motor design and the drive type. It keeps the motor ID read from the ini file and
        /// shows the ini file and motor as TargetInfo. On older device managers, writes go to the
        /// online value only.
        /// </summary>
        protected sealed class DataItemDM041116 : JetDataItemManager.JetIntEnumDataItem
        {
            /// <summary>
            /// Minimum device manager version below which writes go only to OnlineValue.
            /// </summary>
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion(DevicePropertyInfo.IdDM041116);
            /// <summary>
            /// The field initializer runs before the base constructor, so EnumItem already returns
            /// a non-null object if the base uses it during construction.
            /// </summary>
            private readonly MotorEnumItem motorEnum = new MotorEnumItem();
            
            /// <summary>
            /// Last device manager version read in UpdateState; null until then, and null keeps the
            /// normal write path in the Value setter.
            /// </summary>
            private Version dmVersion;
            /// <summary>
            /// Motor ID last passed to SetOnlineMotorType, and 0 before that call. UpdateTargetInfo
            /// compares OnlineValue with it.
            /// </summary>
            private int motorIdFromIni;
            /// <summary>
            /// Display text "Name (ID=n)" built by SetOnlineMotorType.
            /// </summary>
            private string motorFromIni;

            public DataItemDM041116(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// Replaces the base enum item, so option lookups use the motor list instead of the
            /// static value info.
            /// </summary>
            public override IJetEnumItem EnumItem
            {
                get
                {
                    return motorEnum;
                }
            }

            /// <summary>
            /// The options are refreshed first so ValidEnumOptions matches the current design and
            /// drive type. The version is read next, because the Value setter relies on it. The
            /// target info is refreshed last.
            /// </summary>
            protected override void UpdateState()
            {
                // update motor enum options
                UpdateEnumOptions();

                // get dm version to verify readonly mode
                dmVersion = NumberUtilities.IntToVersion(GetItem<int>(DevicePropertyInfo.IdDM000101).Value);

                // update targetInfo ..
                UpdateTargetInfo();
            }

            /// <summary>
            /// Shows the ini file and motor only while connected and the online value still equals
            /// the motor ID from the ini file. Otherwise TargetInfo is cleared. When connected but
            /// the ini path is empty, TargetInfo is left unchanged.
            /// </summary>
            private void UpdateTargetInfo()
            {
                if (IsConnected && (OnlineValue == motorIdFromIni))
                {
                    var iniItem = this.GetItem<string>("VIRT.Config.LastDownloadedIniFilePath");
                    if (!string.IsNullOrEmpty(iniItem.Value))
                    {
                        // new Uri requires an absolute path or URI here, so a relative string
                        // throws. Trailing separators are removed so the search below starts at
                        // the file name.
                        var filename = Path.GetFullPath(new Uri(iniItem.Value).LocalPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        int idx = filename.Length;
                        // Moves back over up to three directory separators, so the text keeps the
                        // last three path parts. Example: C:\a\b\c\d\motor.ini ends at the
                        // separator before c, giving "\c\d\motor.ini", which the Trim below turns
                        // into "c\d\motor.ini".
                        for (int i = 0; (i < 3) && (idx > 0); i++)
                        {
                            idx = filename.LastIndexOf(Path.DirectorySeparatorChar, idx - 1);
                        }

                        // When fewer separators exist, idx ends at -1 or 0 and the full path is
                        // kept.
                        if (idx > 0)
                        {
                            filename = filename.Substring(idx);
                        }

                        // Example result: "c\d\motor.ini: M1 (ID=123)".
                        TargetInfo = string.Format("{0}: {1}", filename.Trim(new[] { Path.DirectorySeparatorChar }), motorFromIni);


                    }
                }
                else
                {
                    TargetInfo = string.Empty;
                }
            }

            public override int Value
            {
                get
                {
                    return base.Value;
                }
                // When connected to a device manager older than RequiredMinVersion, the value is
                // written only to OnlineValue and the base setter is bypassed. A null dmVersion or
                // the offline state uses the base setter.
                set
                {
                    // older device manager versions: write the online value only
                    if (IsConnected && (dmVersion != null) && (dmVersion.CompareTo(RequiredMinVersion) < 0))
                    {
                        OnlineValue = value;
                    }
                    else
                    {
                        base.Value = value;
                    }
                }
            }

            /// <summary>
            /// Rebuilds the motor options from the motor design value and the drive type, then
            /// exposes the resulting list as the valid options.
            /// </summary>
            private void UpdateEnumOptions()
            {
                var motorDesign = GetItem<int>(DevicePropertyInfo.IdDM041115);
                var driveType = GetItem<string>(DevicePropertyInfo.IdVirtConfigAxisDriveType);
                motorEnum.Update(motorDesign.Value, driveType.Value);

                ValidEnumOptions = motorEnum.Options;
            }

            /// <summary>
            /// This method is used to update the motor type after load the xml ini file from the drive.
            /// </summary>
            internal void SetOnlineMotorType(int motorId)
            {
                // Stored first so UpdateTargetInfo, run later from UpdateState, can compare the
                // online value with it.
                motorIdFromIni = motorId;
                var motor = Motor.Get(motorId);
                // Motor.Get may return null for an ID it does not resolve, and the label then
                // shows "???". Example: an unresolved ID 123 gives "??? (ID=123)".
                motorFromIni = string.Format("{0} (ID={1})", motor == null ? "???" : motor.Name, motorId);

                // The ini motor is set as the online value before any device refresh takes place.
                OnlineValue = motorIdFromIni;

                var iniItem = this.GetItem<string>("VIRT.Config.LastDownloadedIniFilePath");
                // Same three-part path shortening as UpdateTargetInfo, applied here without the
                // connection check.
                if (!string.IsNullOrEmpty(iniItem.Value))
                {
                    var filename = Path.GetFullPath(new Uri(iniItem.Value).LocalPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    int idx = filename.Length;
                    for (int i = 0; (i < 3) && (idx > 0); i++)
                    {
                        idx = filename.LastIndexOf(Path.DirectorySeparatorChar, idx - 1);
                    }

                    if (idx > 0)
                    {
                        filename = filename.Substring(idx);
                    }

                    TargetInfo = string.Format("{0}: {1}", filename.Trim(new[] { Path.DirectorySeparatorChar }), motorFromIni);
                }

                // Sync values...
                try
                {
                    if (IsConnected)
                    {
                        // The online value is refreshed from the device, so Value below reflects
                        // what the device holds.
                        RefreshOnlineValue(1);

                        // A value of 0 is taken as no selection and replaced by the ini motor. Any
                        // other value is kept, even if it differs from the ini motor.
                        if (Value.Equals(0))
                        {
                            // Goes through the overridden setter, so on older device managers only
                            // the online value is written.
                            Value = motorIdFromIni;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // should not happen
                    Console.WriteLine(ex);
                }
            }

            /// <summary>
            /// Enum item whose option list is rebuilt from the catalog by Update; its ID and Name
            /// are the fixed string "_MotorType".
            /// </summary>
            private class MotorEnumItem : IJetEnumItem
            {
                public MotorEnumItem()
                {
                    ID = "_MotorType";
                    Name = ID;
                    // An empty drive type gives an empty option list until the first real Update.
                    Update(0, string.Empty);
                }

                public void Update(int motorDesign, string driveType)
                {
                    var motors = new List<IJetEnumOption>();
                    // Design values 0 and 1 list the drive type's catalog motors. Every other
                    // value lists only the external motor. The Motor objects are added directly
                    // because they serve as IJetEnumOption here.
                    switch (motorDesign)
                    {
                        case 0:
                            // SelectionFromList or ManualEntry
                        case 1:
                            // SelectionFromList
                            if (!string.IsNullOrEmpty(driveType))
                            {
                                // DriveTypeX.Get is called without a null check, so any non-empty
                                // drive type string must resolve.
                                var driveTypeX = DriveTypeX.Get(driveType);
                                var motorList = driveTypeX.MotorList.ToList();
                                motors.AddRange(motorList);
                            }
                            break;
                        default:
                            // Motor from Calculation - External Motor only
                            motors.Add(Motor.Get(Motor.ID_EXTERNAL_MOTOR));
                            break;
                    }
                    // The list is replaced as a whole, never modified in place.
                    Options = motors;
                }

                public string ID { get; private set; }

                public string Name { get; private set; }

                public IEnumerable<IJetEnumOption> Options { get; private set; }

                /// <summary>
                /// Returns null when no option has this ID.
                /// </summary>
                public IJetEnumOption GetOption(string id)
                {
                    return Options.FirstOrDefault(o => o.ID == id);
                }

                public IJetEnumOption GetOption(int value)
                {
                    // Returns null when no motor option has this value.
                    return Options.FirstOrDefault(o => o.Value == value);
                }
            }
        }

        protected sealed class DataItemDM041302 : JetDataItemManager.JetIntDataItem
        {
            public DataItemDM041302(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// Besides its own ID, CreateJetDataItem uses this type for any ID that starts with
        /// IdDM000199 and has no class of its own.
        /// </summary>
        protected sealed class DataItemDM000199 : JetDataItemManager.JetDataItem<DiagnosticsErrorEntry>
        {
            public DataItemDM000199(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// Fallback type for any ID that starts with IdDM060199 and has no class of its own.
        /// </summary>
        protected sealed class DataItemDM060199 : JetDataItemManager.JetDataItem<DiagnosticsErrorEntry>
        {
            public DataItemDM060199(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        /// <remarks>
        /// This is a virtual item.
        /// </remarks>
        protected sealed class DataItemVIRT_DP_MotorName : JetDataItemManager.JetDataItem<string>
        {
            /// <summary>
            /// Derived item whose value is the ID of the selected motor. Motor IDs that Motor.Get
            /// does not resolve show the motor with ID 500, which the inline comment marks as the
            /// external motor.
            /// </summary>
            public DataItemVIRT_DP_MotorName(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var motorItem = this.GetItem<int>(DevicePropertyInfo.IdDM041116);
                var motor = Motor.Get(motorItem.Value);
                // The fallback is looked up each time; the code assumes Motor.Get(500) resolves.
                motor = motor ?? Motor.Get(500 /* external Motor */);

                Value = motor.ID;
            }
        }

        /// <remarks>
        /// This is a virtual item.
        /// </remarks>
        protected sealed class DataItemVIRT_DP_Encoder2Info : JetDataItemManager.JetDataItem<string>
        {
            /// <summary>
            /// Derived item that is available only while encoder 2 is used as an external axis,
            /// with any positive value counting as in use.
            /// </summary>
            public DataItemVIRT_DP_Encoder2Info(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var encoder2AsAxis = GetItem<int>(DevicePropertyInfo.IdVIRTConfigAxisEncoder2AsExternalAxis);
                bool encoder2IsUsedAsExtAxis = encoder2AsAxis.Value > 0;
                // Writes through base.IsAvailable because the override's setter discards values,
                // so only UpdateState can change availability.
                base.IsAvailable = encoder2IsUsedAsExtAxis;
            }

            public override bool IsAvailable
            {
                get
                {
                    return base.IsAvailable;
                }
                // External assignments have no effect; availability follows the encoder-2 setting
                // alone.
                set
                {
                    // ignore this.
                }
            }
        }

        /// <remarks>
        /// This is a virtual item.
        /// </remarks>
        protected sealed class DataItemVIRT_DP_MaxNoOfPresMotorRevs : JetDataItemManager.JetDataItem<int>
        {
            /// <summary>
            /// Derived item that always reports its DefaultValue and cannot be edited or set.
            /// </summary>
            public DataItemVIRT_DP_MaxNoOfPresMotorRevs(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            public override int Value
            {
                get
                {
                    // Every read returns DefaultValue, whatever was assigned.
                    return DefaultValue;
                }
                set { }
            }

            public override bool CanEdit
            {
                get
                {
                    return false;
                }
                set { }
            }
        }

        #region Virtual Items...................................................
        /// <summary>
        /// This item is responsible for the displaying the version string of the
        /// device manager.
        /// </summary>
        protected sealed class DataItemVIRT_DevMgr_VersionString : JetDataItemManager.JetDataItem<string>
        {
            /// <summary>
            /// Derived item that shows the device manager version as "a.b.c.d" while connected and
            /// an empty string otherwise. It also checks entered text against this fixed minimum.
            /// </summary>
            private static readonly Version requiredVersion = new Version(1, 2, 0, 8);
            /// <summary>
            /// Cached version text, updated only while online.
            /// </summary>
            private string _osVersion = string.Empty;

            public DataItemVIRT_DevMgr_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // The required version is shown as TargetInfo, written with four components.
                TargetInfo = string.Format("Required Version of Device Manager: v{0} or higher", requiredVersion.ToString(4));
                UpdateState();
            }

            /// <summary>
            /// Always connectable, so the item takes part in online handling regardless of the base
            /// rules.
            /// </summary>
            protected internal override bool IsConnectable
            {
                get
                {
                    return true;
                }
            }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);
                // The Value getter depends on IsConnected, so every connection change is announced
                // as a value change.
                NotifyValueChanged();
            }

            protected override void UpdateState()
            {
                // Only the Online state refreshes the cache; otherwise the last text stays and is
                // hidden by the getter.
                if (ConnectionState.Equals(JetConnectionState.Online))
                {
                    var version = _osVersion;
                    Version deviceVersion = null;
                    try
                    {
                        // Any failure while reading or converting the version is caught and
                        // written to trace output, and the text becomes empty.
                        deviceVersion = NumberUtilities.IntToVersion(GetItem<int>(DevicePropertyInfo.IdDM000101).Value);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get DevMgr version.");
                    }

                    _osVersion = (deviceVersion == null) ? String.Empty : deviceVersion.ToString(4);
                    // Listeners are notified only when the text changes.
                    if (!Equals(version, _osVersion))
                    {
                        NotifyValueChanged();
                    }
                }
            }

            public override string Value
            {
                get
                {
                    // Offline or disconnected, the item shows an empty string, even if an earlier
                    // version is cached.
                    if (!IsConnected) return string.Empty;

                    return _osVersion;
                }
                set
                {
                    // get-only or notifyvalue changed....
                    Equals(Value, value);
                }
            }

            public override bool IsValidValue(string value)
            {
                // might be the placeholder...
                bool result = true;
                Version checkedVersion;
                if (IsConnected && Version.TryParse(value, out checkedVersion))
                {
                    result = (requiredVersion.CompareTo(checkedVersion) < 0);
                }
                return result;
            }
        }

        /// <summary>
        /// This item is responsible for the displaying the version string of the
        /// bus systems.
        /// </summary>
        protected sealed class DataItemVIRT_BusSystems_VersionString : JetDataItemManager.JetDataItem<string>
        {
            /// <summary>
            /// Same behaviour as the device manager version item, except that the version is read
            /// from IdDM060101 and the minimum is 0.1.0.0.
            /// </summary>
            private static readonly Version requiredVersion = new Version(0, 1, 0, 0);
            private string _osVersion = string.Empty;

            public DataItemVIRT_BusSystems_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                TargetInfo = string.Format("Required Version of Device Manager: v{0} or higher", requiredVersion.ToString(4));
                UpdateState();
            }

            protected internal override bool IsConnectable
            {
                get
                {
                    return true;
                }
            }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);
                NotifyValueChanged();
            }

            protected override void UpdateState()
            {
                if (ConnectionState.Equals(JetConnectionState.Online))
                {
                    var version = _osVersion;
                    Version busSystemsVersion = null;
                    try
                    {
                        busSystemsVersion = NumberUtilities.IntToVersion(GetItem<int>(DevicePropertyInfo.IdDM060101).Value);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get DevMgr version.");
                    }

                    _osVersion = (busSystemsVersion == null) ? String.Empty : busSystemsVersion.ToString(4);
                    if (!Equals(version, _osVersion))
                    {
                        NotifyValueChanged();
                    }
                }
            }

            public override string Value
            {
                get
                {
                    if (!IsConnected) return string.Empty;

                    return _osVersion;
                }
                set
                {
                    // get-only or notifyvalue changed....
                    Equals(Value, value);
                }
            }

            public override bool IsValidValue(string value)
            {
                // placeholder
                bool result = true;
                Version checkedVersion;
                if (IsConnected && Version.TryParse(value, out checkedVersion))
                {
                    result = (requiredVersion.CompareTo(checkedVersion) < 0);
                }
                return result;
            }
        }

        /// <summary>
        /// This item is responsible for the displaying the version string of the
        /// device.
        /// </summary>
        protected sealed class DataItemVIRT_DP_VersionString : JetDataItemManager.JetDataItem<string>
        {
            /// <summary>
            /// Device version display read from IdDM030102. It has no minimum version and no
            /// IsValidValue override.
            /// </summary>
            private string _osVersion = string.Empty;

            public DataItemVIRT_DP_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected internal override bool IsConnectable
            {
                get
                {
                    return true;
                }
            }

            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);
                NotifyValueChanged();
            }

            protected override void UpdateState()
            {
                if (ConnectionState.Equals(JetConnectionState.Online))
                {
                    var version = _osVersion;
                    Version deviceVersion = null;
                    try
                    {
                        // A failed read or conversion leaves deviceVersion null, which gives an
                        // empty text.
                        deviceVersion = NumberUtilities.IntToVersion(GetItem<int>(DevicePropertyInfo.IdDM030102).Value);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get device version.");
                    }
                    _osVersion = (deviceVersion == null) ? String.Empty : deviceVersion.ToString(4);

                    if (!Equals(version, _osVersion))
                    {
                        NotifyValueChanged();
                    }
                }
            }

            public override string Value
            {
                get
                {
                    if (!IsConnected) return string.Empty;

                    return _osVersion;
                }
                set
                {
                    // get-only or notifyvalue changed....
                    Equals(Value, value);
                }
            }
        }
        #endregion
        #endregion

        #region Factory Method Customization....................................
        /// <summary>
        /// Helper class implementing <see cref="IJetDataItemInfo"/> as a read/write item,
        /// with IsReadOnly always returning <c>false</c>.
        /// </summary>
        internal class JetDataItemInfoWrapperRW : IJetDerivedDataItemInfo
        {
            /// <summary>
            /// Wrapped original info; BaseItem exposes it so GetAccessors can look up RPC data with
            /// the unwrapped info.
            /// </summary>
            private readonly IJetDataItemInfo _baseInfo;

            public JetDataItemInfoWrapperRW(IJetDataItemInfo baseInfo)
            {
                _baseInfo = baseInfo;
            }

            public IJetDataItemInfo BaseItem
            {
                get { return _baseInfo; }
            }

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
                // Always false, whatever the wrapped info says; this is what makes the wrapped
                // items writable.
                get { return false; }
            }

            /// <summary>
            /// Osci is always off and Group always empty for wrapped items.
            /// </summary>
            public bool Osci
            {
                get { return false; }
            }

            public string Group
            {
                get { return string.Empty; }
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
                get { return new List<IJetBitItemInfo>(); }
            }
        }
        #endregion

        /// <summary>
        /// Returns the list merged in the constructor: device property infos first, then base infos
        /// not already included.
        /// </summary>
        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            return _dataItemInfoList;
        }

        public override bool IsSupported(IJetDataItemInfo itemInfo)
        {
            // Support depends on the item ID, the configured drive type and the configured OS
            // version, so changing either setting can add or remove items.
            return DevicePropertyInfo.IsAvailable(itemInfo.ID, AxisConfigModel.DriveType, AxisConfigModel.ConfiguredOSVersion);
        }

        public override bool IsWriteable(IJetDataItemInfo itemInfo)
        {
            // Writability depends on the connection state and the axis operating state, so the
            // same item can be writable offline and locked online.
            return DevicePropertyInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
        }

        public override string GetUnit(IJetDataItemInfo itemInfo)
        {
            // The unit is resolved from the configured module and the item info.
            return Units.GetUnit(JetModule, itemInfo);
        }

        public override IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
        {
            // Ranges and enum data come from DevicePropertyInfo for the configured drive type; the
            // enum items above read this through Context.GetValueInfo.
            return DevicePropertyInfo.GetValueInfo(itemInfo, AxisConfigModel.DriveType);
        }

        /// <summary>
        /// Builds the accessors in a fixed order: first an RPC accessor for real device items, then
        /// the STX accessor if CreateStxAccessor returns one. The list is empty when neither
        /// applies.
        /// </summary>
        public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
        {
            var remoteAccessors = new List<IJet32RemoteAccess>();

            //Requesting Drive 
            var solnoliaProductDescriptor = ConnectionParameter == null ? null : ConnectionParameter.ControllerInfo;
            // An RPC accessor is built only when the connection parameter carries ControllerInfo,
            // the module is an IAxis and the item is not virtual.
            var axis = JetModule as IAxis;
            if ((solnoliaProductDescriptor != null) && (axis != null) && !JetDataItemInfos.IsVirtualDataItem(itemInfo))
            {
                var infoRW = (itemInfo as IJetDerivedDataItemInfo);
                // Wrapped infos, such as JetDataItemInfoWrapperRW or the resolution-item info, are
                // unwrapped so the RPC lookup and data type come from the original info.
                var infoRO = ((infoRW == null) ? itemInfo : infoRW.BaseItem);
                var property = DevicePropertyInfo.GetRpcInfo(infoRO);

                // ParameterInfo is built from the info as passed in, wrapper included, while the
                // address parts come from the unwrapped info.
                var info = new ParameterInfo(itemInfo);
                // The accessor targets the Jet32Connection and DeviceId, with entity, property
                // group, index and property ID from the RPC info.
                var driveAccessor = new Jet32RemoteAccessRpcJM1xxx(
                    Jet32Connection,
                    DeviceId,
                    property.Entity,
                    property.PropertyGroup,
                    property.Index,
                    property.PropertyId,
                    infoRO.Type,
                    info,
                    true);
                remoteAccessors.Add(driveAccessor);
            }

            // A null result is skipped, so the list holds only usable accessors.
            var deviceCmdReq = CreateStxAccessor(itemInfo);
            if (deviceCmdReq != null)
            {
                remoteAccessors.Add(deviceCmdReq);
            }

            return remoteAccessors;
        }

        // ReSharper disable once FlagArgument
        protected override JetDataItemManager.JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            // Items that already exist in ConfigModel are returned as they are. Shared items such
            // as the ini path therefore come from one instance, and no nested class is
            // instantiated for them.
            if (ConfigModel.Exists(itemInfo.ID))
            {
                return (JetDataItemBase)(ConfigModel.GetItem(itemInfo.ID));
            }

            JetDataItemManager.JetDataItemBase result;
            // The nested class name is derived from the item ID. If none exists, the two
            // error-entry prefixes map to their shared types.
            var type = FindType(itemInfo.ID);
            // Example: an ID that begins with IdDM000199 but has no DataItem class of its own is
            // created as DataItemDM000199.
            if ((type == null) && itemInfo.ID.StartsWith(DevicePropertyInfo.IdDM000199))
            {
                type = FindType(DevicePropertyInfo.IdDM000199);
            }
            if ((type == null) && itemInfo.ID.StartsWith(DevicePropertyInfo.IdDM060199))
            {
                type = FindType(DevicePropertyInfo.IdDM060199);
            }

            if (type != null)
            {
                // Activator.CreateInstance with these arguments binds to a public constructor
                // taking (ISetupContext, IJetDataItemInfo), so each DataItem class needs one.
                result = (JetDataItemManager.JetDataItemBase)Activator.CreateInstance(
                    type,
                    SetupContext,
                    itemInfo);
            }
            else
            {
                // IDs without a matching class get the base item type.
                result = base.CreateJetDataItem(itemInfo);
            }
            return result;
        }

        /// <summary>
        /// Resolves "&lt;full type name&gt;+DataItem&lt;id&gt;" in the executing assembly, with
        /// dots in the ID replaced by underscores. Example: an ID "VIRT.DP.MotorName" maps to the
        /// nested class DataItemVIRT_DP_MotorName.
        /// </summary>
        private Type FindType(string id)
        {
            // GetType() returns the runtime type, so a derived model searches its own nested
            // classes rather than this class's.
            var className = string.Format("{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
            Type type = System.Reflection.Assembly.GetExecutingAssembly().GetType(className);
            // Null when no such type exists in the executing assembly; CreateJetDataItem then
            // tries the prefix fallbacks.
            return type;
        }
    }
}
