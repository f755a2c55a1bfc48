/*
 * Defines the nested data-item classes that DriveSetupDataModel.CreateJetDataItem finds by name
 * and creates through reflection. Each class adjusts one device property. Motor datasheet values
 * come through MotorSettingBase. Some items are gated on the device-manager version in DM000101.
 * Enum items filter their options by drive type, OS version or other items. Computed items derive
 * offline values or label and read-only state from the encoder assignment. Virtual items show
 * version strings. The items share no fields: each UpdateState re-reads the items it depends on
 * through GetItem by ID and recomputes its own state, raising property changes only for values
 * that actually changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DriveType = Solnolia.Common.Hardware.DriveType;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc.DeviceManager;
using Solnolia.Common.NumberSerializer;
using Solnolia.Common.Resources;
using Solnolia.Common.Setup;
using Solnolia.Common.Setup.JetDataItemManager;
using Solnolia.Common.ValueLists;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup
{
    public partial class DriveSetupDataModel
    {
        #region data items
        /// <summary>
        /// Each small MotorSettingBase subclass here only supplies the selector that picks one
        /// field of the motor record. All range, recommendation and editability logic lives in
        /// MotorSettingBase. Selectors that ignore their second argument read a field that has no
        /// alternative-voltage variant.
        /// </summary>
        protected sealed class DataItemDM040301 : MotorSettingBase<double>
        {
            public DataItemDM040301(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.CommutationOffset)
            {
            }
        }

        protected sealed class DataItemDM041101 : MotorSettingBase<double>
        {
            public DataItemDM041101(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.Inductance)
            {
            }
        }

        protected sealed class DataItemDM041102 : MotorSettingBase<double>
        {
            public DataItemDM041102(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.Resistance)
            {
            }
        }

        protected sealed class DataItemDM041103 : MotorSettingBase<double>
        {
            public DataItemDM041103(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.VoltageConstant)
            {
            }
        }

        protected sealed class DataItemDM041104 : MotorSettingBase<double>
        {
            public DataItemDM041104(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.TorqueConstant)
            {
            }
        }

        /// <summary>
        /// Typed int because PolePairs is integral, so the base's comparisons, MinValue/MaxValue
        /// and default(T) all work on int here.
        /// </summary>
        protected sealed class DataItemDM041105 : MotorSettingBase<int>
        {
            public DataItemDM041105(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.PolePairs)
            {
            }
        }

        /// <summary>
        /// Chooses MaxCurrentAlt over MaxCurrent when MotorSettingBase finds that the drive's
        /// voltage class does not match the motor's main DC link voltage.
        /// </summary>
        protected sealed class DataItemDM041106 : MotorSettingBase<double>
        {
            public DataItemDM041106(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings
                    ? motor.MaxCurrentAlt : motor.MaxCurrent)
            {
            }

            /// <summary>
            /// When the motor has alternative settings, the single recommendation line is replaced
            /// by two lines, one per value set, each tagged with its DC link voltage. The user then
            /// sees both figures regardless of which one applies. Motor IDs 500 and 0, and IDs with
            /// no motor record, fall back to the base text.
            /// </summary>
            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                if ((motor != null) && (MotorID != 500) && (MotorID != 0) &&
                    (Motor.HasAlternativeSettings))
                {
                    var mainDCLinkVoltage = Motor.DCLinkVoltage;
                    // The alternate voltage is whichever of 320 and 560 the main one is not, and
                    // any main value other than 320 yields 320. Example: with a main voltage of
                    // 560, the lines read MaxCurrent at 560V and MaxCurrentAlt at 320V.
                    var altDCLinkVoltage = (mainDCLinkVoltage == 320) ? 560 : 320;

                    var info = new StringBuilder();
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, 
                        motor.ID, motor.MaxCurrent, Unit, mainDCLinkVoltage));
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, 
                        motor.ID, motor.MaxCurrentAlt, Unit, altDCLinkVoltage));

                    ValueDetails = info.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        /// <summary>
        /// Same two-line detail scheme as DataItemDM041106, applied to the rated current and its
        /// alternate.
        /// </summary>
        protected sealed class DataItemDM041107 : MotorSettingBase<double>
        {
            public DataItemDM041107(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings
                    ? motor.RatedCurrentAlt : motor.RatedCurrent)
            {
            }

            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                if ((motor != null) && (MotorID != 500) && (MotorID != 0) &&
                    (Motor.HasAlternativeSettings))
                {
                    var mainDCLinkVoltage = Motor.DCLinkVoltage;
                    var altDCLinkVoltage = (mainDCLinkVoltage == 320) ? 560 : 320;

                    var info = new StringBuilder();
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, 
                        motor.ID, motor.RatedCurrent, Unit, mainDCLinkVoltage));
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, 
                        motor.ID, motor.RatedCurrentAlt, Unit, altDCLinkVoltage));

                    ValueDetails = info.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        /// <summary>
        /// Same two-line detail scheme as DataItemDM041106, applied to the rated speed.
        /// DataItemDM040502 reads this item as the base of its percentage.
        /// </summary>
        protected sealed class DataItemDM041108 : MotorSettingBase<double>
        {
            public DataItemDM041108(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings
                    ? motor.RatedSpeedAlt : motor.RatedSpeed)
            {
            }

            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                if ((motor != null) && (MotorID != 500) && (MotorID != 0) &&
                    (Motor.HasAlternativeSettings))
                {
                    var mainDCLinkVoltage = Motor.DCLinkVoltage;
                    var altDCLinkVoltage = (mainDCLinkVoltage == 320) ? 560 : 320;

                    var info = new StringBuilder();
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, 
                        motor.ID, motor.RatedSpeed, Unit, mainDCLinkVoltage));
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, 
                        motor.ID, motor.RatedSpeedAlt, Unit, altDCLinkVoltage));

                    ValueDetails = info.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        /// <summary>
        /// Same two-line detail scheme as DataItemDM041106, applied to the rated torque.
        /// DataItemDM040602 reads this item as the base of its percentage.
        /// </summary>
        protected sealed class DataItemDM041109 : MotorSettingBase<double>
        {
            public DataItemDM041109(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => useAltSettings
                    ? motor.RatedTorqueAlt : motor.RatedTorque)
            {
            }

            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                if ((motor != null) && (MotorID != 500) && (MotorID != 0) &&
                    (Motor.HasAlternativeSettings))
                {
                    var mainDCLinkVoltage = Motor.DCLinkVoltage;
                    var altDCLinkVoltage = (mainDCLinkVoltage == 320) ? 560 : 320;

                    var info = new StringBuilder();
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, 
                        motor.ID, motor.RatedTorque, Unit, mainDCLinkVoltage));
                    info.AppendLine(string.Format(VALUEDETAILS_TMPL_ALT, 
                        motor.ID, motor.RatedTorqueAlt, Unit, altDCLinkVoltage));

                    ValueDetails = info.ToString();
                }
                else
                {
                    base.UpdateValueDetails();
                }
            }
        }

        /// <summary>
        /// Its value is also read by DataItemDM041004 as that item's lower bound.
        /// </summary>
        protected sealed class DataItemDM041110 : MotorSettingBase<double>
        {
            public DataItemDM041110(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.MomentOfInertia)
            {
            }
        }

        /// <summary>
        /// Enum item that becomes unavailable, unconnectable and gets no remote accessor when a
        /// known device-manager version from DM000101 is below the minimum registered for DM041117.
        /// </summary>
        protected sealed class DataItemDM041117 : JetIntEnumDataItem
        {
            /// <summary>
            /// Looked up once per type, so every instance shares the same threshold.
            /// </summary>
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion("DM041117");
            private Version _dmVersion;

            public DataItemDM041117(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : 
                base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                var oldDMVersion = _dmVersion;
                // The version is re-read on every state update so availability follows a
                // device-manager change. Comparing it with the previous value limits the
                // notifications below to real changes.
                _dmVersion = NumberUtilities.IntToVersion(GetItem<int>("DM000101").Value);

                base.UpdateState();

                // IsAvailable and IsConnectable are computed in their getters, so listeners only
                // learn of new results through these explicit notifications.
                if (!Equals(_dmVersion, oldDMVersion))
                {
                    NotifyPropertyChanged("IsAvailable");
                    NotifyPropertyChanged("IsConnectable");
                }
            }

            public override bool IsAvailable
            {
                get
                {
                    var result = base.IsAvailable;

                    var versionDataItem = GetItem<int>("DM000101");
                    if (versionDataItem.ConnectionState != JetConnectionState.NotReady)
                    {
                        result &= CheckDeviceManagerVersion(_dmVersion, RequiredMinVersion);
                    }

                    return result;
                }
            }

            protected override bool IsConnectable
            {
                get
                {
                    // Requiring IsAvailable keeps an item that fails the version gate from being
                    // connected even when the base would allow it.
                    var result = base.IsConnectable && IsAvailable;
                    return result;
                }
            }

            public override IJet32RemoteAccess RemoteAccess
            {
                get
                {
                    // No accessor is handed out while the item is unavailable, so the version gate
                    // also covers device access through this property.
                    if (!IsAvailable)
                    {
                        return null;
                    }

                    return base.RemoteAccess;
                }
            }
        }

        /// <summary>
        /// Motor setting with the same version gate as DataItemDM041117, but its threshold is the
        /// minimum version registered under DM041116.
        /// </summary>
        protected sealed class DataItemDM041118 : MotorSettingBase<double>
        {
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion("DM041116");
            private Version _dmVersion;

            public DataItemDM041118(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, (motor, useAltSettings) => motor.ThermalTimeConstant)
            {
            }

            protected override void UpdateState()
            {
                var oldDMVersion = _dmVersion;
                _dmVersion = NumberUtilities.IntToVersion(GetItem<int>("DM000101").Value);

                base.UpdateState();

                if (!Equals(_dmVersion, oldDMVersion))
                {
                    NotifyPropertyChanged("IsAvailable");
                    NotifyPropertyChanged("IsConnectable");
                }
            }

            public override bool IsAvailable
            {
                get
                {
                    var result = base.IsAvailable;

                    var versionDataItem = GetItem<int>("DM000101");
                    if (versionDataItem.ConnectionState != JetConnectionState.NotReady)
                    {
                        result &= CheckDeviceManagerVersion(_dmVersion, RequiredMinVersion);
                    }

                    return result;
                }
            }

            protected override bool IsConnectable
            {
                get
                {
                    var result = base.IsConnectable && IsAvailable;
                    return result;
                }
            }

            public override IJet32RemoteAccess RemoteAccess
            {
                get
                {
                    if (!IsAvailable)
                    {
                        return null;
                    }

                    return base.RemoteAccess;
                }
            }
        }

        /// <summary>
        /// Enum item with the same version gate as DataItemDM041117, using the minimum version
        /// registered for DM041119.
        /// </summary>
        protected sealed class DataItemDM041119 : JetIntEnumDataItem
        {
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion("DM041119");
            private Version _dmVersion;

            public DataItemDM041119(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                var oldDMVersion = _dmVersion;
                _dmVersion = NumberUtilities.IntToVersion(GetItem<int>("DM000101").Value);

                base.UpdateState();

                if (!Equals(_dmVersion, oldDMVersion))
                {
                    NotifyPropertyChanged("IsAvailable");
                    NotifyPropertyChanged("IsConnectable");
                }
            }

            public override bool IsAvailable
            {
                get
                {
                    var result = base.IsAvailable;

                    var versionDataItem = GetItem<int>("DM000101");
                    if (versionDataItem.ConnectionState != JetConnectionState.NotReady)
                    {
                        result &= CheckDeviceManagerVersion(_dmVersion, RequiredMinVersion);
                    }

                    return result;
                }
            }

            protected override bool IsConnectable
            {
                get
                {
                    var result = base.IsConnectable && IsAvailable;
                    return result;
                }
            }

            public override IJet32RemoteAccess RemoteAccess
            {
                get
                {
                    if (!IsAvailable)
                    {
                        return null;
                    }

                    return base.RemoteAccess;
                }
            }
        }

        /// <summary>
        /// Double item whose info is wrapped in JetDataItemInfoWrapperRW, so the base info's
        /// read-only flag is dropped. It is version-gated like DataItemDM041117.
        /// </summary>
        protected sealed class DataItemDM040111 : JetDoubleDataItem
        {
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion("DM040111");
            private Version _dmVersion;

            public DataItemDM040111(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoWrapperRW(dataItemInfo))
            {
                // Run here so the version and availability are set as soon as the item exists, not
                // only on a later state update.
                UpdateState();
            }

            protected override void UpdateState()
            {
                var oldDMVersion = _dmVersion;
                _dmVersion = NumberUtilities.IntToVersion(GetItem<int>("DM000101").Value);

                base.UpdateState();

                if (!Equals(_dmVersion, oldDMVersion))
                {
                    NotifyPropertyChanged("IsAvailable");
                    NotifyPropertyChanged("IsConnectable");
                }
            }

            public override bool IsAvailable
            {
                get
                {
                    var result = base.IsAvailable;

                    var versionDataItem = GetItem<int>("DM000101");
                    // Besides the NotReady case, the gate is also skipped while no version has
                    // been read yet.
                    if ((versionDataItem.ConnectionState != JetConnectionState.NotReady) && (_dmVersion != null))
                    {
                        result &= CheckDeviceManagerVersion(_dmVersion, RequiredMinVersion);
                    }

                    return result;
                }
            }

            protected override bool IsConnectable
            {
                get
                {
                    var result = base.IsConnectable && IsAvailable;
                    return result;
                }
            }

            public override IJet32RemoteAccess RemoteAccess
            {
                get
                {
                    if (!IsAvailable)
                    {
                        return null;
                    }

                    return base.RemoteAccess;
                }
            }
        }

        /// <summary>
        /// The options are the value info's full list, minus the option with value 2 whenever
        /// VIRT.Config.Axis.Encoder2AsExternalAxis is greater than zero.
        /// </summary>
        protected sealed class DataItemDM040401 : JetIntEnumDataItem
        {
            public DataItemDM040401(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // Fills ValidEnumOptions at construction so the item never shows an unfiltered
                // list.
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                var encoder2AsAxisItem = GetItem<int>("VIRT.Config.Axis.Encoder2AsExternalAxis");

                var isEncoder2Axis = encoder2AsAxisItem.Value > 0;

                var valueInfo = Context.GetValueInfo(ItemInfo);
                var options = valueInfo.EnumItem.Options;

                if (isEncoder2Axis)
                {
                    // Where is lazy, so ValidEnumOptions holds a query that is evaluated against
                    // the source options each time it is enumerated.
                    options = options.Where(o => o.Value != 2);
                }

                ValidEnumOptions = options;
            }
        }

        /// <summary>
        /// Computed read-only item whose offline value is a percentage of the rated speed held by
        /// DM041108. The info wrapper drops the base read-only flag, while CanEdit below still
        /// blocks user edits.
        /// </summary>
        protected sealed class DataItemDM040502 : JetDoubleDataItem
        {
            public DataItemDM040502(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoWrapperRW(dataItemInfo))
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                // Recomputed only in the NotReady state. In any other state, OfflineValue keeps
                // the last value computed here.
                if (ConnectionState == JetConnectionState.NotReady)
                {
                    var nominalValue = GetItem<double>("DM041108").Value;
                    var ratio = GetItem<double>("DM040501").Value;
                    // DM040501 is a percentage. Rated speed 3000 and ratio 80 give 3000 * 80 / 100
                    // = 2400, and a ratio of 0 gives 0.
                    OfflineValue = nominalValue * ratio / 100.0;
                }
            }

            /// <summary>
            /// Never editable, and assignments to CanEdit are discarded.
            /// </summary>
            public override bool CanEdit
            {
                get { return false; }
                set { }
            }
        }

        /// <summary>
        /// Computed read-only item whose offline value is a percentage of the rated torque in
        /// DM041109.
        /// </summary>
        protected sealed class DataItemDM040602 : JetDoubleDataItem
        {
            public DataItemDM040602(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoWrapperRW(dataItemInfo))
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                if (ConnectionState == JetConnectionState.NotReady)
                {
                    var nominalValue = GetItem<double>("DM041109").Value;
                    var ratio = GetItem<double>("DM040601").Value;
                    // Example: rated torque 2.0 and ratio 150 in DM040601 give 2.0 * 150 / 100 =
                    // 3.0.
                    OfflineValue = nominalValue * ratio / 100.0;
                }
            }

            public override bool CanEdit
            {
                get { return false; }
                set { }
            }
        }

        /// <summary>
        /// Limits the choices for the first encoder to those the configured drive type returns for
        /// the configured OS version string.
        /// </summary>
        protected sealed class DataItemDM040801X01 : JetIntEnumDataItem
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
                var driveTypeItem = GetItem<string>("VIRT.Config.Axis.DriveType");
                var osVersionItem = GetItem<string>("VIRT.Config.Axis.OSVersion");

                var options = new List<IJetEnumOption>();

                var osVersion = NumberUtilities.ParseVersion(osVersionItem.Value);
                // Each value from GetEncoders is mapped to this item's own enum option, so the
                // list keeps the item's labels and values.
                foreach (var option in DriveTypeX.Get(driveTypeItem.Value).GetEncoders(osVersion))
                {
                    options.Add(EnumItem.GetOption(option));
                }

                ValidEnumOptions = options;
            }
        }

        /// <summary>
        /// Base for the two encoder-resolution items. It wraps the item info in
        /// JetDataItemInfoDM040802X so that read-only state can be switched at runtime without
        /// changing the shared base info.
        /// </summary>
        protected class DataItemDM040802X : JetIntDataItem
        {
            public DataItemDM040802X(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, new JetDataItemInfoDM040802X(dataItemInfo))
            {
            }

            /// <summary>
            /// Switches the wrapper's extra read-only flag. Because IsReadOnly then changes,
            /// listeners are told that Value and CanEdit may differ and the configuration is
            /// reported as changed. Nothing happens if the flag already has the requested state.
            /// </summary>
            protected void UpdateReadonlyState(bool b)
            {
                // The constructor always passes this wrapper type to the base, which is what this
                // cast relies on.
                var itemInfo = ItemInfo as JetDataItemInfoDM040802X;

                if (itemInfo.HideValue != b)
                {
                    itemInfo.HideValue = b;
                    NotifyPropertyChanged("Value");
                    NotifyPropertyChanged("CanEdit");
                    OnConfigurationChanged(null, null);
                }
            }

            /// <summary>
            /// Forwards ID, type, unit, name, symbolic name, value info and dependencies to the
            /// base info. It reports read-only whenever HideValue is set, never Osci, an empty
            /// group and no bit items.
            /// </summary>
            private class JetDataItemInfoDM040802X : IJetDerivedDataItemInfo
            {
                private readonly IJetDataItemInfo _baseInfo;

                public JetDataItemInfoDM040802X(IJetDataItemInfo baseInfo)
                {
                    _baseInfo = baseInfo;
                    HideValue = false;
                }

                public bool HideValue { get; set; }

                public IJetDataItemInfo BaseItem
                {
                    get
                    {
                        return _baseInfo;
                    }
                }

                public string ID
                {
                    get
                    {
                        return _baseInfo.ID;
                    }
                }

                public string Type
                {
                    get
                    {
                        return _baseInfo.Type;
                    }
                }

                public string Unit
                {
                    get
                    {
                        return _baseInfo.Unit;
                    }
                }

                public string Name
                {
                    get
                    {
                        return _baseInfo.Name;
                    }
                }

                public string SymbolicName
                {
                    get
                    {
                        return _baseInfo.SymbolicName;
                    }
                }

                public bool IsReadOnly
                {
                    get
                    {
                        // Read-only if either the base info says so or HideValue was set through
                        // UpdateReadonlyState.
                        return _baseInfo.IsReadOnly || HideValue;
                    }
                }

                public bool Osci
                {
                    get
                    {
                        return false;
                    }
                }

                public string Group
                {
                    get
                    {
                        return string.Empty;
                    }
                }

                public IValueInfo ValueInfo
                {
                    get
                    {
                        return _baseInfo.ValueInfo;
                    }
                }

                public IEnumerable<string> DependentUpon
                {
                    get
                    {
                        return _baseInfo.DependentUpon;
                    }
                }

                public IEnumerable<IJetBitItemInfo> BitItemInfos
                {
                    // Builds a new empty list on each call.
                    get { return new List<IJetBitItemInfo>(); }
                }
            }

        }

        /// <summary>
        /// Resolution item for the first encoder. Its label, unit, editability and read-only state
        /// follow the encoder assignment in DM040801X01.
        /// </summary>
        protected sealed class DataItemDM040802X01 : DataItemDM040802X
        {
            /// <summary>
            /// Assignment value that this class handles as a resolver.
            /// </summary>
            private const int Resolver = 1;
            /// <summary>
            /// Alternative label, read once from the motion resources and shown instead of the
            /// normal name when a resolver is assigned.
            /// </summary>
            private static readonly string AltName = MotionResources.GetResourceManager(typeof(DevicePropertyInfo)).GetString("DM040802X01_2");

            private string _name;
            private string _unit;
            private bool _canEdit;

            public DataItemDM040802X01(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var encoderAssignment = GetItem<int>("DM040801X01").Value;

                // Starts from the general read-only rule for this assignment; the Hiperface branch
                // below may clear it.
                var readOnly = DevicePropertyInfo.IsEncoderResolutionReadonly(encoderAssignment);
                var canEdit = true;
                    
                // For a Hiperface encoder on a known drive, a JetMove 5xx drive gets canEdit true
                // and read-only cleared. Any other drive gets canEdit false and keeps the general
                // rule. An unknown drive type leaves both values unchanged.
                if (DevicePropertyInfo.IsHiperfaceEncoder(encoderAssignment))
                {
                    var driveType = GetItem<string>("VIRT.Config.Axis.DriveType").Value;
                    var drive = DriveType.Get(driveType);
                    
                    if (drive != null)
                    {
                        canEdit = drive.IsJetMove5xx;
                        readOnly &= !drive.IsJetMove5xx;
                    }
                }

                // A resolver gets the alternative label with an empty unit; unlike null, the empty
                // string suppresses the base unit. Any other assignment passes null, so Name and
                // Unit fall back to the item info.
                if (encoderAssignment == Resolver)
                {
                    Update(AltName, string.Empty, canEdit);
                }
                else
                {
                    Update(null, null, canEdit);
                }

                // Pushes the result into the wrapper info; if it flips, Value and CanEdit change
                // notifications and a configuration change follow.
                UpdateReadonlyState(readOnly);
            }

            /// <summary>
            /// Stores each value and raises its property change only when it differs, so repeated
            /// state updates with the same inputs stay silent.
            /// </summary>
            private void Update(string name, string unit, bool canEdit)
            {
                if (!Equals(_name, name))
                {
                    _name = name;
                    NotifyPropertyChanged("Name");
                }
                if (!Equals(_unit, unit))
                {
                    _unit = unit;
                    NotifyPropertyChanged("Unit");
                }
                if (!Equals(_canEdit, canEdit))
                {
                    _canEdit = canEdit;
                    NotifyPropertyChanged("CanEdit");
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
                    // _canEdit starts false and is set only by Update, so editing needs
                    // UpdateState to have allowed it and the base to allow it too.
                    return _canEdit && base.CanEdit;
                }
            }
        }

        /// <summary>
        /// Available only while the encoder assigned in DM040801X01 is an absolute encoder.
        /// </summary>
        protected sealed class DataItemDM040808X01 : JetIntDataItem
        {
            public DataItemDM040808X01(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var encoderAssignment = GetItem<int>("DM040801X01").Value;

                IsAvailable = DevicePropertyInfo.IsAbsoluteEncoder(encoderAssignment);
            }
        }

        /// <summary>
        /// Second-encoder counterpart of DataItemDM040801X01. It asks the drive type for encoders
        /// through the GetEncoders overload with a second argument of 2.
        /// </summary>
        protected sealed class DataItemDM040801X02 : JetIntEnumDataItem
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
                var driveTypeItem = GetItem<string>("VIRT.Config.Axis.DriveType");
                var osVersionItem = GetItem<string>("VIRT.Config.Axis.OSVersion");

                var options = new List<IJetEnumOption>();

                var osVersion = NumberUtilities.ParseVersion(osVersionItem.Value);
                // ToList takes the encoder list once before mapping it to options.
                var axisOptions = DriveTypeX.Get(driveTypeItem.Value).GetEncoders(osVersion, 2).ToList();
                foreach (var option in axisOptions)
                {
                    options.Add(EnumItem.GetOption(option));
                }

                ValidEnumOptions = options;
            }
        }

        /// <summary>
        /// Second-encoder counterpart of DataItemDM040802X01. It follows the assignment in
        /// DM040801X02 and shows the ResolverPolePairCount label with an empty unit when a resolver
        /// is assigned.
        /// </summary>
        protected sealed class DataItemDM040802X02 : DataItemDM040802X
        {
            private const int Resolver = 1;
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
                var encoderAssignment = GetItem<int>("DM040801X02").Value;

                var readOnly = DevicePropertyInfo.IsEncoderResolutionReadonly(encoderAssignment);
                var canEdit = true;

                if (DevicePropertyInfo.IsHiperfaceEncoder(encoderAssignment))
                {
                    var driveType = GetItem<string>("VIRT.Config.Axis.DriveType").Value;
                    var drive = DriveType.Get(driveType);

                    if (drive != null)
                    {
                        canEdit = drive.IsJetMove5xx;
                        readOnly &= !drive.IsJetMove5xx;
                    }
                }

                if (encoderAssignment == Resolver)
                {
                    Update(ResolverPolePairCount, string.Empty, canEdit);
                }
                else
                {
                    Update(null, null, canEdit);
                }

                UpdateReadonlyState(readOnly);
            }

            private void Update(string name, string unit, bool canEdit)
            {
                if (!Equals(_name, name))
                {
                    _name = name;
                    NotifyPropertyChanged("Name");
                }
                if (!Equals(_unit, unit))
                {
                    _unit = unit;
                    NotifyPropertyChanged("Unit");
                }
                if (!Equals(_canEdit, canEdit))
                {
                    _canEdit = canEdit;
                    NotifyPropertyChanged("CanEdit");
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
        /// Available only while the encoder assigned in DM040801X02 is an absolute encoder.
        /// </summary>
        protected sealed class DataItemDM040808X02 : JetIntDataItem
        {
            public DataItemDM040808X02(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var encoderAssignment = GetItem<int>("DM040801X02").Value;

                IsAvailable = DevicePropertyInfo.IsAbsoluteEncoder(encoderAssignment);
            }
        }

        /// <summary>
        /// The lower bound follows the moment-of-inertia item DM041110. For example, if DM041110
        /// holds 0.5, MinValue becomes 0.5. The value details are then rebuilt so the displayed
        /// limits match.
        /// </summary>
        protected sealed class DataItemDM041004 : JetDoubleDataItem
        {
            public DataItemDM041004(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }

            protected override void UpdateState()
            {
                var minValue = GetItem<double>("DM041110").Value;

                MinValue = minValue;
                UpdateValueDetails();
            }
        }

        /// <summary>
        /// Enum item whose options are narrowed to the numeric range given in its value info.
        /// </summary>
        protected sealed class DataItemDM041112 : JetIntEnumDataItem
        {
            public DataItemDM041112(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                var valueInfo = Context.GetValueInfo(ItemInfo);
                var options = valueInfo.EnumItem.Options;

                {
                    int min, max;
                    // The bounds are strings, and one that does not parse as an integer is
                    // skipped. Example: MinValue "1", MaxValue "3" and options 0 to 5 leave 1, 2
                    // and 3. If MaxValue does not parse, 1 to 5 remain.
                    if (Int32.TryParse(valueInfo.MinValue, out min))
                    {
                        options = options.Where(o => o.Value >= min);
                    }
                    if (Int32.TryParse(valueInfo.MaxValue, out max))
                    {
                        options = options.Where(o => o.Value <= max);
                    }
                }

                ValidEnumOptions = options;
            }
        }

        /// <summary>
        /// JetMove 10xx drives get every option of the value info. All other drives, and a drive
        /// type with no match, get only the option with value 1.
        /// </summary>
        protected sealed class DataItemDM041115 : JetIntEnumDataItem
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
                var driveTypeItem = GetItem<string>("VIRT.Config.Axis.DriveType");
                var driveType = DriveType.Get(driveTypeItem.Value);

                var options = new List<IJetEnumOption>();

                var valueInfo = Context.GetValueInfo(ItemInfo);
                if ((driveType != null) && driveType.IsJetMove10xx)
                {
                    options.AddRange(valueInfo.EnumItem.Options);
                }
                else
                {
                    options.Add(valueInfo.EnumItem.GetOption(1));
                }

                ValidEnumOptions = options;
            }
        }

        /// <summary>
        /// Motor selection item. It replaces the static enum with a MotorEnumItem built from
        /// DM041115 and the drive type. On device managers older than its minimum version it writes
        /// only locally. TargetInfo shows which motor the last downloaded INI file named.
        /// </summary>
        protected sealed class DataItemDM041116 : JetIntEnumDataItem
        {
            private static readonly Version RequiredMinVersion = DevicePropertyInfo.GetRequiredMinVersion("DM041116");
            private Version dmVersion;
            /// <summary>
            /// Filled by SetOnlineMotorType: the motor ID read from the INI file and its display
            /// label.
            /// </summary>
            private int motorIdFromIni;
            private string motorFromIni;

            public DataItemDM041116(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // Assigned before UpdateState, which calls motorEnum.Update. Because the field is
                // readonly, it can only be set in this constructor.
                motorEnum = new MotorEnumItem();
                UpdateState();
            }

            readonly MotorEnumItem motorEnum;

            public override IJetEnumItem EnumItem
            {
                get
                {
                    return motorEnum;
                }
            }

            /// <summary>
            /// The options are rebuilt first so that ValidEnumOptions matches the current motor
            /// design and drive type before the version and target text are refreshed.
            /// </summary>
            protected override void UpdateState()
            {
                UpdateEnumOptions();
                dmVersion = NumberUtilities.IntToVersion(GetItem<int>("DM000101").Value);
                UpdateTargetInfo();
            }

            private void UpdateTargetInfo()
            {
                // The INI note appears only while connected and while the online value equals the
                // motor ID the INI named; otherwise it is cleared. If the path item is empty in
                // the matching case, the previous text stays.
                if (IsConnected && (OnlineValue == motorIdFromIni))
                {
                    var path = GetItem<string>("VIRT.Config.LastDownloadedIniFilePath");
                    if (!string.IsNullOrEmpty(path.Value))
                    {
                        // Keeps the last three path components. Example: C:\a\b\c\d\e.ini gives
                        // separator positions before e.ini, d and c, so p becomes \c\d\e.ini and
                        // the text reads c\d\e.ini: label. With fewer separators, LastIndexOf
                        // returns -1 and the whole path is kept.
                        var p = Path.GetFullPath(new Uri(path.Value).LocalPath).TrimEnd(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });
                        var origIdx = p.Length;
                        for (int i = 0; (i < 3) && (origIdx > 0); i++)
                        {
                            origIdx = p.LastIndexOf(Path.DirectorySeparatorChar, origIdx - 1);
                        }
                        if (origIdx > 0)
                        {
                            p = p.Substring(origIdx);
                        }
                        TargetInfo = string.Format("{0}: {1}", 
                            p.Trim(new[] { Path.DirectorySeparatorChar }), motorFromIni);
                    }
                }
                else
                {
                    TargetInfo = string.Empty;
                }
            }

            private void UpdateEnumOptions()
            {
                var motorDesign = GetItem<int>("DM041115").Value;
                var driveTypeItem = GetItem<string>("VIRT.Config.Axis.DriveType");

                motorEnum.Update(motorDesign, driveTypeItem.Value);
                ValidEnumOptions = motorEnum.Options;
            }

            /// <summary>
            /// Enum source for the motor list. Update replaces Options wholesale rather than
            /// editing it.
            /// </summary>
            private class MotorEnumItem : IJetEnumItem
            {
                public MotorEnumItem()
                {
                    ID = "_MotorType";
                    Name = ID;
                    // Starts with design 0 and no drive type, which leaves Options empty until the
                    // first real update.
                    Update(0, string.Empty);
                }

                public void Update(int motorDesign, string driveType)
                {
                    var options = new List<IJetEnumOption>();

                    // Designs 0 and 1 list the drive type's motors, and every other design offers
                    // only motor 500. With design 0 or 1 and no drive type, the list stays empty.
                    switch (motorDesign)
                    {
                        case 0:
                        case 1:
                            if (!string.IsNullOrEmpty(driveType))
                            {
                                var motors = DriveTypeX.Get(driveType).MotorList.ToList();
                                options.AddRange(motors);
                            }
                            break;
                        default:
                            var motor500 = Data.Motor.Get(500);
                            options.Add(motor500);
                            break;
                    }

                    Options = options;
                }

                public string ID
                {
                    get;
                    private set;
                }

                public string Name
                {
                    get;
                    private set;
                }

                public IEnumerable<IJetEnumOption> Options
                {
                    get;
                    private set;
                }

                /// <summary>
                /// Both lookups return the first match, or null when no option matches.
                /// </summary>
                public IJetEnumOption GetOption(string id)
                {
                    var res = Options.FirstOrDefault(o => o.ID == id);
                    return res;
                }

                public IJetEnumOption GetOption(int value)
                {
                    var res = Options.FirstOrDefault(o => o.Value == value);
                    return res;
                }
            }

            public override int Value
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    // On a connected device manager older than RequiredMinVersion, the value is
                    // set only as this item's OnlineValue instead of going through base.Value.
                    // Offline, or before any version has been read, the normal setter runs.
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
            /// Called after connecting, with the motor ID found in the INI file. It records the ID
            /// and a label such as "Name (ID=42)", or "??? (ID=42)" when no motor has that ID, and
            /// sets it as OnlineValue. It then builds TargetInfo from the INI path and, if
            /// connected, refreshes the online value and writes the INI motor when the device
            /// reports 0.
            /// </summary>
            internal void SetOnlineMotorType(int motorId)
            {
                motorIdFromIni = motorId;

                var motor = Data.Motor.Get(motorId);
                motorFromIni = string.Format("{0} (ID={1})",
                    (motor != null) ? motor.Name : "???", motorId);
                OnlineValue = motorIdFromIni;

                var path = GetItem<string>("VIRT.Config.LastDownloadedIniFilePath");
                if (!string.IsNullOrEmpty(path.Value))
                {
                    // Same three-component path shortening as UpdateTargetInfo.
                    var p = Path.GetFullPath(new Uri(path.Value).LocalPath).TrimEnd(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });
                    var origIdx = p.Length;
                    for (int i = 0; (i < 3) && (origIdx > 0); i++)
                    {
                        origIdx = p.LastIndexOf(Path.DirectorySeparatorChar, origIdx - 1);
                    }
                    if (origIdx > 0)
                    {
                        p = p.Substring(origIdx);
                    }
                    TargetInfo = string.Format("{0}: {1}", 
                        p.Trim(new[] { Path.DirectorySeparatorChar }), motorFromIni);
                }

                // Failures while refreshing or writing are printed to the console and do not
                // propagate to the connection handler that called this method.
                try
                {
                    if (IsConnected)
                    {
                        RefreshOnlineValue(1);
                        // Only a device value of 0 is replaced by the INI motor; any other motor
                        // already on the device is kept.
                        if (Value == 0)
                        {
                            Value = motorIdFromIni;
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }
        #endregion

        #region Diagnostics Data
        /// <summary>
        /// Holds DiagnosticsErrorEntry values. CreateJetDataItem also uses this type for any item
        /// ID that starts with DM000199.
        /// </summary>
        protected sealed class DataItemDM000199 : JetDataItem<DiagnosticsErrorEntry>
        {
            public DataItemDM000199(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// Holds DiagnosticsErrorEntry values. CreateJetDataItem also uses this type for any item
        /// ID that starts with DM060199.
        /// </summary>
        protected sealed class DataItemDM060199 : JetDataItem<DiagnosticsErrorEntry>
        {
            public DataItemDM060199(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }
        #endregion

        #region VIRT Data

        /// <summary>
        /// Mirrors the motor selected in DM041116 as that motor's ID string. An ID with no motor
        /// record falls back to motor 500.
        /// </summary>
        protected sealed class DataItemVIRT_DP_MotorName : JetDataItem<string>
        {
            public DataItemVIRT_DP_MotorName(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var motorDescriptionDataItem = GetItem<int>("DM041116");
                var motor = Data.Motor.Get(motorDescriptionDataItem.Value);
                motor = motor ?? Data.Motor.Get(500);
                Value = motor.ID;
            }
        }

        /// <summary>
        /// Available only while VIRT.Config.Axis.Encoder2AsExternalAxis is greater than zero.
        /// </summary>
        protected sealed class DataItemVIRT_DP_Encoder2Info : JetDataItem<string>
        {
            public DataItemVIRT_DP_Encoder2Info(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                var useEncoder2AsAxis4Item = GetItem<int>("VIRT.Config.Axis.Encoder2AsExternalAxis");
                var useEncoder2AsAxis4 = useEncoder2AsAxis4Item.Value > 0;
                // Written through base because this class's own IsAvailable setter discards
                // assignments, which leaves availability to this state update alone.
                base.IsAvailable = useEncoder2AsAxis4;
            }

            public override bool IsAvailable
            {
                get { return base.IsAvailable; }
                set { }
            }
        }

        /// <summary>
        /// Fixed at the item info's DefaultValue: reads return it, writes are dropped and editing
        /// is off.
        /// </summary>
        protected sealed class DataItemVIRT_DP_MaxNoOfPresMotorRevs : JetDataItem<int>
        {
            public DataItemVIRT_DP_MaxNoOfPresMotorRevs(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            public override int Value
            {
                get
                {
                    return DefaultValue;
                }
                set
                {
                }
            }

            public override bool CanEdit
            {
                get { return false; }
                set { }
            }
        }

        /// <summary>
        /// Shows the version read from DM060101 as a four-part string while connected, and an empty
        /// string otherwise.
        /// </summary>
        protected sealed class DataItemVIRT_BusSystems_VersionString : JetDataItem<String>
        {
            /// <summary>
            /// Minimum version used by IsValidValue and quoted in TargetInfo.
            /// </summary>
            private static readonly Version requiredVersion = new Version(0, 1, 0, 0);
            private string _osVersion = string.Empty;

            public DataItemVIRT_BusSystems_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                this.TargetInfo = string.Format("Required Version of Device Manager: v{0} or higher", requiredVersion.ToString());
                UpdateState();
            }

            /// <summary>
            /// Reported as connectable in every state, regardless of the base rules.
            /// </summary>
            protected override bool IsConnectable
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// The getter depends on IsConnected, so a connection change alone has to raise a
            /// value-change notification.
            /// </summary>
            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);
                NotifyValueChanged();
            }

            protected override void UpdateState()
            {
                // Refreshed only while Connected. After a disconnect, _osVersion keeps its last
                // value, but the getter returns an empty string.
                if (ConnectionState == JetConnectionState.Connected)
                {
                    var oldOsVersion = _osVersion;

                    Version osVersion = null;
                    // A failure to read or convert the version is traced as a warning and leaves
                    // the string empty.
                    try
                    {
                        var dataItem = GetItem<int>("DM060101");
                        osVersion = NumberUtilities.IntToVersion(dataItem.Value);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get DevMgr version.");
                    }
                    // ToString(4) writes all four parts, for example 1.2.0.8.
                    _osVersion = (osVersion == null) ? string.Empty : osVersion.ToString(4);

                    if (!Equals(oldOsVersion, _osVersion))
                    {
                        NotifyValueChanged();
                    }
                }
            }

            public override String Value
            {
                get
                {
                    if (!IsConnected)
                    {
                        return string.Empty;
                    }
                    return _osVersion;
                }
                set
                {
                    if (Equals(Value, value))
                    {}
                }
            }

            public override bool IsValidValue(string value)
            {
                var result = true;

                Version version;
                if (IsConnected && Version.TryParse(value, out version))
                {
                    result = requiredVersion.CompareTo(version) < 0;
                }

                return result;
            }
        }

        protected sealed class DataItemVIRT_DevMgr_VersionString : JetDataItem<string>
        {
            private static readonly Version requiredVersion = new Version(1, 2, 0, 8);
            private string _osVersion = string.Empty;

            public DataItemVIRT_DevMgr_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                this.TargetInfo = string.Format("Required Version of Device Manager: v{0} or higher", 
                    requiredVersion.ToString());
                UpdateState();
            }

            protected override bool IsConnectable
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
                if (ConnectionState == JetConnectionState.Connected)
                {
                    var oldOsVersion = _osVersion;

                    Version osVersion = null;
                    try
                    {
                        var dataItem = GetItem<int>("DM000101");
                        osVersion = NumberUtilities.IntToVersion(dataItem.Value);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get DevMgr version.");
                    }
                    _osVersion = (osVersion == null) ? string.Empty : osVersion.ToString(4);

                    if (!Equals(oldOsVersion, _osVersion))
                    {
                        NotifyValueChanged();
                    }
                }
            }

            public override string Value
            {
                get
                {
                    if (!IsConnected)
                    {
                        return string.Empty;
                    }
                    return _osVersion;
                }
                set
                {
                    if (Equals(Value, value))
                    { }
                }
            }

            public override bool IsValidValue(string value)
            {
                var result = true;

                Version version;
                if (IsConnected && Version.TryParse(value, out version))
                {
                    result = requiredVersion.CompareTo(version) < 0;
                }
                return result;
            }
        }

        /// <summary>
        /// Same connected-only display as the other version strings, reading the device version
        /// from DM030102. It sets no minimum version and no TargetInfo.
        /// </summary>
        protected sealed class DataItemVIRT_DP_VersionString : JetDataItem<string>
        {
            private string _osVersion = string.Empty;

            public DataItemVIRT_DP_VersionString(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override bool IsConnectable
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
                if (ConnectionState == JetConnectionState.Connected)
                {
                    var oldOsVersion = _osVersion;

                    Version osVersion = null;
                    try
                    {
                        var dataItem = GetItem<int>("DM030102");
                        osVersion = NumberUtilities.IntToVersion(dataItem.Value);
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get device version.");
                    }
                    _osVersion = (osVersion == null) ? string.Empty : osVersion.ToString(4);

                    if (!Equals(oldOsVersion, _osVersion))
                    {
                        NotifyValueChanged();
                    }
                }
            }

            public override string Value
            {
                get
                {
                    if (!IsConnected)
                    {
                        return string.Empty;
                    }
                    return _osVersion;
                }
                set
                {
                    if (Equals(Value, value))
                    { }
                }
            }
        }

        #endregion
    }
}
