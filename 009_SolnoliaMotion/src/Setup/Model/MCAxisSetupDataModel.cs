/*
 * Provides the setup data model for one motion-controller axis. It decides which data items are
 * supported and writeable for the configured axis, and defines axis-specific data items whose
 * value, limits, availability or display text come from other items. Configure has to be called
 * with the axis and the motion-control context. It passes the context to the three items that look
 * up groups, axes or controller versions, stores the drive type and then runs the base
 * configuration. The derived items read their inputs by ID through GetItem and recompute them in
 * UpdateState, which many constructors call once so the item starts with a computed state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using static Solnolia.Motion.Setup.Model.DataItems.JetDataItemManager;
using static Solnolia.Motion.MotionResources;
using Version = System.Version;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Setup.Model
{
    /// <summary>
    /// Data Model to provide data access for a Motion Controller Axis (Drive or PLC)
    /// </summary>
    public class MCAxisSetupDataModel : MCSetupDataModel
    {
        /// <summary>
        /// Kept as fields so Configure can hand these items the motion-control context; the casts
        /// in the constructor require the item manager to create exactly these item types for the
        /// given IDs.
        /// </summary>
        private readonly DataItemVIRT_MCAxis_ActiveGroupInfo _activeGroupInfo;
        private readonly DataItemVIRT_MCShadowAxis_DataSource _shadowAxisDataSource;
        private readonly DataItemMC019002 _operatingMode;
        /// <summary>
        /// Holds the drive type of the axis as an integer; Configure fills it from the axis before
        /// the base configuration runs.
        /// </summary>
        private readonly IJetDataItem<int> _cfgMcDriveType;

        public MCAxisSetupDataModel(IConfigDataModel configDataModel)
            : base(configDataModel)
        {
            _activeGroupInfo = (DataItemVIRT_MCAxis_ActiveGroupInfo)CreateJetDataItem("VIRT.MCAxis.ActiveGroupInfo");
            _shadowAxisDataSource = (DataItemVIRT_MCShadowAxis_DataSource)CreateJetDataItem("VIRT.MCShadowAxis.DataSource");
            _operatingMode = (DataItemMC019002)CreateJetDataItem("MC019002");
            _cfgMcDriveType = (IJetDataItem<int>)CreateJetDataItem("VIRT.MCAxis.Config.MCDriveType");
        }

        /// <summary>
        /// Is null whenever the configuration model is not an AxisConfigDataModel, which is why
        /// every caller in this class checks it before use.
        /// </summary>
        private AxisConfigDataModel AxisConfigModel
        {
            get { return ConfigModel as AxisConfigDataModel; }
        }


        /// <summary>
        /// The contexts and the drive type are set before base.Configure, so they are already in
        /// place for anything the base configuration does with these items.
        /// </summary>
        public void Configure(IJet32Connection connection, IAxis axis, IMotionControlContext mcContext)
        {
            _activeGroupInfo.SetMotionControlContext(mcContext);
            _shadowAxisDataSource.SetMotionControlContext(mcContext);
            _operatingMode.SetMotionControlContext(mcContext);

            _cfgMcDriveType.Value = (int)MCAxisConfigData.GetMCDriveType(axis);
            base.Configure(connection, axis, mcContext);
        }

        /// <summary>
        /// This model can only be configured with an axis and a motion-control context, so the
        /// module-based overload always throws.
        /// </summary>
        public override void Configure(IJet32Connection connection, IJetModule jetModule)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Without an axis configuration model every item is reported as unsupported.
        /// </summary>
        public override bool IsSupported(IJetDataItemInfo itemInfo)
        {
            bool isSupported = false;

            if (AxisConfigModel != null)
            {
                // Availability depends on the controller version, the item ID, the drive type and
                // the configured OS version together.
                isSupported = MCDataItemInfo.IsAvailable(MCVersion, itemInfo.ID, AxisConfigModel.DriveType, AxisConfigModel.ConfiguredOSVersion);

                if (AxisConfigModel.AxisType != null &&
                    Equals(itemInfo.ID, "VIRT.MCShadowAxis.DataSource"))
                {
                    // The shadow-axis data source is hidden for receiver axes even when the
                    // version table would allow it; when the axis type is unknown this extra rule
                    // is skipped.
                    isSupported &= !AxisConfigModel.AxisType.IsReceiverAxis;
                }
            }

            return isSupported;
        }

        /// <summary>
        /// An item is writeable either because an external-axis override applies or because the
        /// normal rules allow it for the current connection state and operating state; without an
        /// axis configuration model nothing is writeable.
        /// </summary>
        public override bool IsWriteable(IJetDataItemInfo itemInfo)
        {
            bool isWriteable = false;
            if (AxisConfigModel != null)
            {
                isWriteable = OverrideEditingRules(itemInfo)
                              || MCDataItemInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
            }
            return isWriteable;
        }

        // Contains the data items for which the default item editing rules are overridden, if applicable for exernal axis.
        private static readonly string[] ItemsOverrideEditingRules =
        {
            "MC013002", // Length per Revolution
            "MC013003", // Gear Input Revolutions
            "MC013004", // Gear Output Revolutions
            "MC013005", // Positive Software Limit
            "MC013006", // Negative Software Limit
        };

        /// <summary>
        /// True only for an external axis (either of the two external kinds) and an item ID in the
        /// override list; the normal state-based check is then bypassed in IsWriteable.
        /// </summary>
        private bool OverrideEditingRules(IJetDataItemInfo itemInfo)
        {
            return IsExternalAxis()
                   && ItemsOverrideEditingRules.Contains(itemInfo.ID);
        }

        /// <summary>
        /// Returns false when there is no axis configuration model or no axis type.
        /// </summary>
        private bool IsExternalAxis()
        {
            bool isExtAxis = false;
            if (AxisConfigModel != null)
            {
                AxisType type = AxisConfigModel.AxisType;
                isExtAxis = type != null && (type.IsExternalAxisJX2 || type.IsExternalAxis);
            }

            return isExtAxis;
        }

        #region DataItem Implementations

        // VIRT.MCAxis.ActiveGroupInfo
        /// <summary>
        /// Provides the information about active groups controlling a controller axis.
        /// </summary>
        protected class DataItemVIRT_MCAxis_ActiveGroupInfo : JetDataItem<bool>
        {
            /// <summary>
            /// Operating state of the axis; the group info counts as active only while this reads
            /// 0.
            /// </summary>
            private readonly JetIntEnumDataItem _axOpState;

            private IMotionControlContext _mcContext;
            /// <summary>
            /// Guards _mcContext, because the context can be replaced while UpdateState is reading
            /// group names.
            /// </summary>
            private readonly object _syncObj = new object();

            public DataItemVIRT_MCAxis_ActiveGroupInfo(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                _axOpState = (JetIntEnumDataItem)GetItem<int>("MC019003");

                // Computes text and value once at construction; _mcContext is still null at this
                // point, so any group name found now falls back to its object number.
                UpdateState();
            }

            internal void SetMotionControlContext(IMotionControlContext mcContext)
            {
                lock (_syncObj)
                {
                    _mcContext = mcContext;
                }
            }

            /// <summary>
            /// Format template with one placeholder, filled with the name of the techno or geo
            /// group.
            /// </summary>
            private readonly string INFO_TPL = Strings.GetString(82216);


            /// <summary>
            /// Falls back to the object number as text when there is no context or the context
            /// knows no geo group with that number.
            /// </summary>
            private string GetGeoName(int mcObjNo)
            {
                lock (_syncObj)
                {
                    IAxisGroup geo = _mcContext == null ? null : _mcContext.GetGeo(mcObjNo);
                    return geo == null ? Convert.ToString(mcObjNo) : geo.Name;
                }
            }

            /// <summary>
            /// Same fallback as GetGeoName, but looks the number up among techno groups.
            /// </summary>
            private string GetTechnoName(int mcObjNo)
            {
                lock (_syncObj)
                {
                    IAxisGroup geo = _mcContext == null ? null : _mcContext.GetTechno(mcObjNo);
                    return geo == null ? Convert.ToString(mcObjNo) : geo.Name;
                }
            }

            /// <summary>
            /// Requires both a connection and an axis operating state of 0; when disconnected the
            /// item always reads as inactive.
            /// </summary>
            private bool IsOperatingStateInactive => IsConnected && _axOpState.Value == 0;

            protected internal override bool IsConnectable => true;

            protected override void UpdateState()
            {
                // Object numbers of the controlling techno group and the geo group; a value of 0
                // or less means no group of that kind.
                int ctrlGrpObjId = GetItem<int>("MC019217").Value;
                int geoGrpObjId = GetItem<int>("MC019228").Value;

                string info = Strings.GetString(82215);

                // The active techno object is named first, then the active geo object; with
                // neither, the default text is shown.
                if (IsOperatingStateInactive)
                {
                    if (ctrlGrpObjId > 0)
                    {
                        // Example: with techno 3 and geo 5 both set, only techno 3 is named; if
                        // the context has no techno 3, the text shows "3".
                        info = string.Format(INFO_TPL, GetTechnoName(ctrlGrpObjId));
                    }
                    else if (geoGrpObjId > 0)
                    {
                        info = string.Format(INFO_TPL, GetGeoName(geoGrpObjId));
                    }
                    else
                    {
                        info = Strings.GetString(82215);
                    }
                }

                // Name and TargetInfo both carry the same text, so either one can be shown to the
                // user.
                _name = info;
                TargetInfo = info;

                // Value is computed in its getter, so a change notification is enough to make
                // listeners read the new state.
                NotifyPropertyChanged(PropertyValue);
                NotifyPropertyChanged(PropertyName);
            }

            private string _name;

            public override string Name
            {
                get { return _name; }
            }

            public override bool Value
            {
                // The setter discards writes; the value always mirrors the operating-state check.
                get { return IsOperatingStateInactive; }
                set { }
            }
        }

        /// <summary>
        /// Wraps two unit items, one for linear and one for rotary axes, and presents whichever one
        /// the axis mechanism selects as if it were this item.
        /// </summary>
        protected abstract class DataItemVIRT_MCAxis_UnitBase : JetIntEnumDataItem
        {
            private readonly PropertyChangedEventHandler _eventHandler; // Keep a reference to the handler because WeakEvent pattern only stores a weak reference
            private readonly JetIntEnumDataItem _mcPosUnitLin;
            private readonly JetIntEnumDataItem _mcPosUnitRot;
            /// <summary>
            /// The unit item currently selected; while it is null, every forwarded member falls
            /// back to the base implementation.
            /// </summary>
            private JetIntEnumDataItem _mcPosUnit;

            /// <summary>
            /// idLin and idRot are the IDs of the two unit items; the subclasses pass them in that
            /// order.
            /// </summary>
            protected DataItemVIRT_MCAxis_UnitBase(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo, string idLin, string idRot)
                : base(itemMgr, dataItemInfo)
            {
                _eventHandler = OnBaseItemPropertyChanged;
                _mcPosUnitLin = (JetIntEnumDataItem)GetItem<int>(idLin);
                _mcPosUnitRot = (JetIntEnumDataItem)GetItem<int>(idRot);

                UpdateState();
            }

            /// <summary>
            /// Each forwarded member reads the selected unit item, so bindings to this wrapper show
            /// the linear or rotary item's state unchanged.
            /// </summary>
            public override string Name { get { return _mcPosUnit != null ? _mcPosUnit.Name : base.Name; } }
            public override string TargetInfo { get { return _mcPosUnit != null ? _mcPosUnit.TargetInfo : base.TargetInfo; } }
            public override string Unit { get { return _mcPosUnit != null ? _mcPosUnit.Unit : base.Unit; } }
            public override JetConnectionState ConnectionState { get { return _mcPosUnit != null ? _mcPosUnit.ConnectionState : base.ConnectionState; } }
            public override bool CanEdit { get { return _mcPosUnit != null ? _mcPosUnit.CanEdit : base.CanEdit; } }
            public override bool IsAvailable { get { return _mcPosUnit != null ? _mcPosUnit.IsAvailable : base.IsAvailable; } }
            public override IJetEnumItem EnumItem { get { return _mcPosUnit != null ? _mcPosUnit.EnumItem : base.EnumItem; } }
            public override IEnumerable<IJetEnumOption> ValidEnumOptions { get { return _mcPosUnit != null ? _mcPosUnit.ValidEnumOptions : base.ValidEnumOptions; } }

            public override int Value
            {
                get { return _mcPosUnit != null ? _mcPosUnit.Value : base.Value; }
                set
                {
                    // Allow setting value so that factory defaults are accepted
                    if (_mcPosUnit == null)
                    {
                        // Call base method to make sure that attribute is flagged either 'changed' or 'not changed'
                        base.Value = value;
                        return;
                    }

                    // Writes go straight to the selected unit item, so setting a unit here changes
                    // the underlying linear or rotary item.
                    _mcPosUnit.Value = value;
                }
            }

            protected override void UpdateState()
            {
                IJetDataItem<int> spinDir = GetItem<int>("VIRT.Config.Axis.Mechanism");
                // Mechanism value 2 selects the item passed as idRot; every other value, including
                // unset ones, selects the one passed as idLin.
                if (spinDir.Value == 2)
                {
                    SetPosUnit(_mcPosUnitRot);
                }
                else
                {
                    SetPosUnit(_mcPosUnitLin);
                }
            }

            private void SetPosUnit(JetIntEnumDataItem posUnit)
            {
                // Reselecting the current item returns early, so repeated UpdateState calls
                // neither resubscribe nor raise notifications.
                if (ReferenceEquals(posUnit, _mcPosUnit))
                {
                    return;
                }

                if (_mcPosUnit != null)
                {
                    // Detaches from the previous item so its changes are no longer relayed once it
                    // is deselected.
                    _mcPosUnit.PropertyChanged -= _eventHandler;
                }

                // Remember current value of the new unit item
                int factoryDefaultValue = posUnit.Value;

                // Both subscribing and unsubscribing use the one stored handler instance.
                _mcPosUnit = posUnit;
                _mcPosUnit.PropertyChanged += _eventHandler;

                // Every forwarded property is announced, because all of them now come from a
                // different item; "EnumItem" is given as a literal name.
                string[] pps =
                {
                    PropertyName,
                    PropertyTargetInfo,
                    PropertyUnit,
                    PropertyConnectionState,
                    PropertyCanEdit,
                    PropertyIsAvailable,
                    "EnumItem",
                    PropertyValidEnumOptions,
                    PropertyValue,
                };

                foreach (string p in pps)
                {
                    NotifyPropertyChanged(p);
                }

                // Restore the remembered value
                posUnit.Value = factoryDefaultValue;
            }

            /// <summary>
            /// Relays any property change of the selected item under the same property name, so
            /// listeners of this wrapper see it.
            /// </summary>
            private void OnBaseItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(e.PropertyName);
            }
        }

        /// <summary>
        /// Provides read access to the unit of quantities of type length (e.g. displayed along slider handles).
        /// </summary>
        /// <remarks>
        /// Note, this value depends on settings of VIRT.Config.Axis.Mechanism.
        /// </remarks>
        protected class DataItemVIRT_MCAxis_PositionUnit : DataItemVIRT_MCAxis_UnitBase
        {
            /// <summary>
            /// Pairs the linear and rotary position unit items; only the IDs differ between the
            /// four unit subclasses.
            /// </summary>
            public DataItemVIRT_MCAxis_PositionUnit(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, "MC018501", "MC018505")
            {
            }
        }


        /// <summary>
        /// Provides read access to the unit of quantities of type speed (e.g. displayed along slider handles).
        /// </summary>
        /// <remarks>
        /// Note, this value depends on settings of VIRT.Config.Axis.Mechanism.
        /// </remarks>
        protected class DataItemVIRT_MCAxis_SpeedUnit : DataItemVIRT_MCAxis_UnitBase
        {
            /// <summary>
            /// Linear and rotary speed unit items, selected the same way as the position unit.
            /// </summary>
            public DataItemVIRT_MCAxis_SpeedUnit(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, "MC018502", "MC018506")
            {
            }
        }


        /// <summary>
        /// Provides read access to the unit of quantities of type acceleration (e.g. displayed along slider handles).
        /// </summary>
        /// <remarks>
        /// Note, this value depends on settings of VIRT.Config.Axis.Mechanism.
        /// </remarks>
        protected class DataItemVIRT_MCAxis_AccelerationUnit : DataItemVIRT_MCAxis_UnitBase
        {
            /// <summary>
            /// Linear and rotary acceleration unit items.
            /// </summary>
            public DataItemVIRT_MCAxis_AccelerationUnit(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, "MC018503", "MC018507")
            {
            }
        }


        /// <summary>
        /// Provides read access to the unit of quantities of type jerk (e.g. displayed along slider handles).
        /// </summary>
        /// <remarks>
        /// Note, this value depends on settings of VIRT.Config.Axis.Mechanism.
        /// </remarks>
        protected class DataItemVIRT_MCAxis_JerkUnit : DataItemVIRT_MCAxis_UnitBase
        {
            /// <summary>
            /// Linear and rotary jerk unit items.
            /// </summary>
            public DataItemVIRT_MCAxis_JerkUnit(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo, "MC018504", "MC018508")
            {
            }
        }


        //VIRT.MCAxis.SpeedDimension
        /// <summary>
        /// Provides read access to the dimension of quantities of type speed (e.g. displayed along slider handles).
        /// </summary>
        protected class DataItemVIRT_MCAxis_SpeedDimension : JetIntEnumDataItem
        {
            /// <summary>
            /// Adds no behaviour to the base enum item; only its type is specific.
            /// </summary>
            public DataItemVIRT_MCAxis_SpeedDimension(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }


        //VIRT.MCAxis.AccelerationDimension
        /// <summary>
        /// Provides read access to the dimension of quantities of type acceleration (e.g. displayed along slider handles).
        /// </summary>
        protected class DataItemVIRT_MCAxis_AccelerationDimension : JetIntEnumDataItem
        {
            public DataItemVIRT_MCAxis_AccelerationDimension(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        // VIRT.MCAxis.ReversingLimitMin
        /// <summary>
        /// Provides write access to the lower software limit (i.e. automatic reverse position).
        /// </summary>
        /// <remarks>
        /// The data item will be unavailable depending on the modulo type of the axis (as indicated by VIRT.Config.Axis.ModuloType)
        /// </remarks>
        protected class DataItemVIRT_MCAxis_ReversingLimitMin : JetDoubleDataItem
        {
            /// <summary>
            /// Availability is computed here rather than set from outside.
            /// </summary>
            public DataItemVIRT_MCAxis_ReversingLimitMin(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                IJetDataItem<int> moduloType = GetItem<int>("VIRT.Config.Axis.ModuloType");
                // Assigned through base because this class's own IsAvailable setter discards
                // writes; modulo type 2 makes the lower limit unavailable, any other value makes
                // it available.
                base.IsAvailable = moduloType.Value != 2;
            }

            public override bool IsAvailable
            {
                // Only the setter is overridden, so reads still return the value stored by
                // UpdateState.
                set { } // Use computed value only (ignore value)
            }
        }


        // VIRT.MCAxis.ReversingLimitMax
        /// <summary>
        /// Provides write access to the upper software limit (i.e. automatic reverse position).
        /// </summary>
        /// <remarks>
        /// The data item will be unavailable depending on the modulo type of the axis (as indicated by VIRT.Config.Axis.ModuloType)
        /// </remarks>
        protected class DataItemVIRT_MCAxis_ReversingLimitMax : JetDoubleDataItem
        {
            public DataItemVIRT_MCAxis_ReversingLimitMax(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()
            {
                IJetDataItem<int> moduloType = GetItem<int>("VIRT.Config.Axis.ModuloType");
                // Mirrors the lower limit, but modulo type 3 is the value that hides the upper
                // limit.
                base.IsAvailable = moduloType.Value != 3;
            }

            public override bool IsAvailable
            {
                set { } // Use computed value only (ignore value)
            }
        }


        //VIRT.MCAxis.TravelRange
        /// <summary>
        /// Provides access to the travel range of the axis (difference between upper and lower limit).
        /// </summary>
        protected class DataItemVIRT_MCAxis_TravelRange : JetDoubleDataItem
        {
            private string _name;

            public DataItemVIRT_MCAxis_TravelRange(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // The base name is kept as the fallback label for any mechanism value other than 1
                // or 2.
                _name = base.Name;
                UpdateState();
            }

            public override string Name { get { return _name; } }

            /// <summary>
            /// Raises a Name notification only when the text really changes.
            /// </summary>
            private void SetName(string value)
            {
                if (!Equals(_name, value))
                {
                    _name = value;
                    NotifyPropertyChanged(PropertyName);
                }
            }

            protected override void UpdateState()
            {
                IJetDataItem<double> hwUpLim = GetItem<double>("MC013005");
                IJetDataItem<double> hwLoLim = GetItem<double>("MC013006");
                IJetDataItem<int> mechanism = GetItem<int>("VIRT.Config.Axis.Mechanism");

                // Mechanism 1 and 2 each get their own localized label; other values leave the
                // label as it is.
                if (mechanism.Value == 1)
                {
                    SetName(Strings.GetString(7016));
                }
                else if (mechanism.Value == 2)
                {
                    SetName(Strings.GetString(7006));
                }

                // Example: an upper limit of 1000 and a lower limit of -200 give a travel range of
                // 1200; if the lower limit is above the upper one the range is negative.
                Value = hwUpLim.Value - hwLoLim.Value;
                // Shows which two items the range is computed from, each name in single quotes.
                TargetInfo = string.Format("'{0}' - '{1}'", hwUpLim.Name, hwLoLim.Name);
            }
        }

        //VIRT.MCAxis.UserError
        /// <summary>
        /// Provides read access to the summary of error conditions on group state level and axis state level.
        /// </summary>
        protected class DataItemVIRT_MCAxis_UserError : JetIntEnumDataItem
        {
            public DataItemVIRT_MCAxis_UserError(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// Maps the configured operating mode and the group state to one of three named
            /// severity options of this item's own enum.
            /// </summary>
            protected override void UpdateState()
            {
                IJetDataItem<int> opModeCfg = GetItem<int>("MC019002");
                IJetDataItem<int> grpState = GetItem<int>("MC019102");

                IJetEnumItem enumItem = ItemInfo.ValueInfo.EnumItem;

                // Operating mode 4 wins over everything: Red is shown whatever the group state is.
                if (opModeCfg.Value == 4)
                {
                    Value = enumItem.GetOption("Red").Value;
                }
                else if (grpState.Value == 0)
                {
                    // Otherwise a group state of 0 is NoError and any other group state is Yellow.
                    Value = enumItem.GetOption("NoError").Value;
                }
                else
                {
                    Value = enumItem.GetOption("Yellow").Value;
                }
            }
        }


        // VIRT.MCAxis.AxisError
        /// <summary>
        /// Provides read access to the actual error condition of an axis.
        /// </summary>
        protected class DataItemVIRT_MCAxis_AxisError : JetIntEnumDataItem
        {

            public DataItemVIRT_MCAxis_AxisError(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// Combines the configured axis state with the actual axis state to choose a severity
            /// option.
            /// </summary>
            protected override void UpdateState()
            {
                IJetDataItem<int> axStaCfg = GetItem<int>("MC019003");
                IJetDataItem<int> axStaAct = GetItem<int>("MC019103");

                IJetEnumItem enumItem = ItemInfo.ValueInfo.EnumItem;
                switch (axStaCfg.Value)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        {
                            // For configured states 0 to 4 the severity follows the actual state:
                            // 0 gives NoError, anything else gives Yellow.
                            string optName = (axStaAct.Value == 0) ? "NoError" : "Yellow";
                            Value = enumItem.GetOption(optName).Value;
                        }
                        break;
                    case 5:
                    case 6:
                        {
                            // Configured states 5 and 6 are always Red, whatever the actual state
                            // is.
                            Value = enumItem.GetOption("Red").Value;
                        }
                        // Any configured state outside 0 to 6 matches no case and leaves the
                        // previous Value unchanged.
                        break;
                }

            }

        }


        //VIRT.MCAxis.MCAxisMode
        /// <summary>
        /// Provides read access to the operating mode of the axis
        /// </summary>
        protected sealed class DataItemVIRT_MCAxis_MCAxisMode : JetIntDataItem
        {
            static readonly Version v = new Version(1, 20, 0, 63);

            public DataItemVIRT_MCAxis_MCAxisMode(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// Reports the raw operating mode, except that two codes are remapped when MC010003
            /// reads 0.
            /// </summary>
            protected override void UpdateState()
            {                
                int operatingMode = GetItem<int>("MC010001").Value;
                Version version = GetVersion();

                // Example: with MC010003 at 0, a raw mode of 2 is reported as 5 and 3 as 4; other
                // modes, or any nonzero MC010003, pass through unchanged.
                if (GetItem<int>("MC010003").Value == 0)
                    switch (operatingMode)
                    {
                        case 2:
                            operatingMode = 5;
                            break;
                        case 3:
                            operatingMode = 4;
                            break;
                    }

                Value = operatingMode;
            }

            private Version GetVersion()
            {                
                Version ver;
                if (!Version.TryParse(GetItem<string>("VIRT.MC.Version").Value, out ver))
                    ver = new Version(0, 0, 0, 0);
                return ver;                
            } 
        }

        // VIRT.MCAxis.RequiredMotorSpeed
        /// <summary>
        /// Provides read access estimated motor speed in RPM required to reach maximum axis speed as configured (display only).
        /// </summary>
        /// <remarks>
        /// V    Wh    i
        /// M  = M   * __
        /// Ax    Ax   i0
        /// </remarks>
        protected sealed class DataItemVIRT_MCAxis_RequiredMotorSpeed : JetDoubleDataItem
        {
            public DataItemVIRT_MCAxis_RequiredMotorSpeed(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// Estimates the motor speed needed for the configured maximum axis speed MC013007,
            /// using the gear ratio MC013003 / MC013004 and, for linear axes, the length per
            /// revolution MC013002.
            /// </summary>
            protected override void UpdateState()
            {
                int mechanism = GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
                double v_Ax = GetItem<double>("MC013007").Value;
                double i = GetItem<double>("MC013003").Value;
                double i0 = GetItem<double>("MC013004").Value;
                double l_Wh = GetItem<double>("MC013002").Value;

                // Only mechanism 1 is treated as linear; every other value takes the rotary
                // formula.
                bool isLinear = (mechanism == 1);

                // Stays 0 if any step inside the try block throws, so the item then shows 0
                // instead of failing.
                double n = 0;
                try
                {
                    double i_i0 = i / i0;
                    if (isLinear)
                    {
                        string speedUnit = GetItem<string>("VIRT.Config.Unit.Speed").Value;
                        string posUnit = GetItem<string>("VIRT.Config.Unit.Position").Value;
                        
                        // Scaling factors turn the configured speed and position units into mm/s
                        // and mm, so the result does not depend on the display units.
                        double v_f = Units.GetScalingFactorToMMS(speedUnit);
                        double l_f = Units.GetScalingFactorToMM(posUnit);

                        // factor for converting the configured speed unit into mm/s / factor for converting the configured position unit into mm
                        // => * DIN-Constant v_Ax to get mm/s
                        // => convert mm/s into mm/min (factor: 60)
                        // => * Geo-Constant i/i0
                        // => conversion by dividing the result by the circumference Constant in mm (i.e. MC013002)                        
                        n = (v_f / l_f) * 60 * v_Ax * i_i0 / l_Wh;
                    }
                    else
                    {
                        string speedUnit = GetItem<string>("VIRT.Config.Unit.Speed").Value;
                        double v_f = Units.GetScalingFactorToRPM(speedUnit);

                        // Example: a speed factor of 1, an axis speed of 50 and a ratio of 2 / 1
                        // give 100.
                        n = v_f * v_Ax * i_i0;
                    }
                }
                catch 
                {
                }

                Value = n;
            }

            /// <summary>
            /// Always read-only; writes to CanEdit are discarded because the value is derived.
            /// </summary>
            public override bool CanEdit
            {
                get { return false; }
                set { }
            }
        }

        // VIRT.MCAxis.RequiredNoOfMotorRevolutions
        /// <summary>
        /// Provides read access estimated number of motor revolutions in order to travel the full range (display only).
        /// </summary>
        /// <remarks>
        /// S  = l  * i
        /// s
        /// </remarks>
        protected sealed class DataItemVIRT_MCAxis_RequiredNoOfMotorRevolutions : JetDoubleDataItem
        {
            public DataItemVIRT_MCAxis_RequiredNoOfMotorRevolutions(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// Estimates the motor revolutions needed to cover the full travel range, using the
            /// range times the gear ratio, converted into revolutions.
            /// </summary>
            protected override void UpdateState()
            {
                int mechanism = GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
                // Uses the computed travel range item, so this result follows the limits MC013005
                // and MC013006 through that item.
                double l_s = GetItem<double>("VIRT.MCAxis.TravelRange").Value; // Measurement range ((measurement limit up)-(measurement limit down))
                double i =  GetItem<double>("MC013003").Value;
                double i0 = GetItem<double>("MC013004").Value;
                double l_Wh = GetItem<double>("MC013002").Value;

                bool isLinear = (mechanism == 1);

                double s = 0;
                try
                {
                    double i_i0 = i / i0;  // transmission
                    s = l_s * i_i0;
                    if (isLinear)
                    {
                        // Example: range 500 times ratio 3 / 1 gives 1500, and divided by a length
                        // per revolution of 10 gives 150; a length of 0 or less gives 0.
                        s = (l_Wh > 0) ? s / l_Wh : 0; // / circumference constant
                    }
                    else
                    {
                        // Rotary axes multiply by the factor that turns the configured position
                        // unit into revolutions.
                        double q_f = Units.GetScalingFactorToRev(GetItem<string>("VIRT.Config.Unit.Position").Value);
                        s = s * (q_f); // to rev
                    }
                }
                catch
                {
                }

                // If anything in the try block threw, the item shows 0.
                Value = s;
            }

            public override bool CanEdit
            {
                get { return false; }
                set { }
            }
        }

        // VIRT.MCShadowAxis.DataSource
        /// <summary>
        /// Provides read access to the name of the data source of the shadow axis
        /// </summary>
        protected class DataItemVIRT_MCShadowAxis_DataSource : JetDataItem<string>
        {
            /// <summary>
            /// Set through Configure; while it is null every source is shown by its object number.
            /// </summary>
            private IMotionControlContext _mcContext;

            public DataItemVIRT_MCShadowAxis_DataSource(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            internal void SetMotionControlContext(IMotionControlContext mcContext)
            {
                _mcContext = mcContext;
            }

            protected internal override bool IsConnectable
            {
                get { return true; }
            }

            /// <summary>
            /// While disconnected the name is an empty string.
            /// </summary>
            protected override void UpdateState()
            {
                string name = string.Empty;
                if (IsConnected)
                {
                    IJetDataItem<int> val = GetItem<int>("MC010004");
                    // Object number of the source; it is matched against the ObjectNumber of the
                    // context's axes.
                    int objNo = val.Value;

                    IAxis active = _mcContext == null
                        ? null
                        : _mcContext.Axes.FirstOrDefault(ax => ax.ObjectNumber == objNo);

                    // With the special option enabled, object number 0 always shows the fixed
                    // text, even if an axis with number 0 exists.
                    if (SpecialOptions.Motion.TimingDrumSupported && objNo == 0)
                    {
                        name = "Timing Drum";
                    }
                    else
                    {
                        // Example: source 7 with no matching axis shows "Axis ID=7".
                        name = active == null ? string.Format("Axis ID={0}", objNo) : active.Name;
                    }
                }

                Value = name;
            }
        }

        /// <summary>
        /// Sets the minimum, maximum and default of a speed item from its unit: percent values get
        /// a fixed range, other units take their limits from the item's value info and the axis
        /// maximum speed.
        /// </summary>
        protected abstract class SpeedDataItem : JetDoubleDataItem
        {
            /// <summary>
            /// Axis maximum speed item; its current value becomes the upper limit for speed items
            /// in absolute units.
            /// </summary>
            protected const string AXIS_MAX_SPEED = "MC013007";

            protected SpeedDataItem(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // Listens to its own changes so the limits are recomputed whenever the unit
                // changes.
                PropertyChanged += OnPropertyChanged;
                UpdateState();
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (Equals(e.PropertyName, PropertyUnit))
                {
                    UpdateState();
                }
            }

            protected override void UpdateState()
            {
                string unit = Unit;
                // A missing unit is treated like the "?" case, which warns and allows any
                // non-negative value.
                if (string.IsNullOrEmpty(unit)) unit = "?";

                switch (unit)
                {
                    case "?":
                        {
                            // Logs the original Unit value, which may be empty or null, not the
                            // "?" substitute.
                            Trace.TraceWarning("Unexpected unit '{0}' for data item '{1}')",
                                Unit,
                                ItemInfo.ID);

                            MinValue = 0;
                            MaxValue = double.MaxValue;
                        }
                        break;
                    case "%":
                        {
                            // Percent values run from 0.01 to 100, with 100 as default.
                            MinValue = 0.01;
                            MaxValue = 100;
                            DefaultValue = 100;
                        }
                        break;
                    default:
                        {
                            IValueInfo valueInfo = Context.GetValueInfo(ItemInfo);
                            // A missing minimum in the value info becomes 0 and a missing default
                            // becomes 100.
                            MinValue = !string.IsNullOrEmpty(valueInfo.MinValue) 
                                ? NumberUtilities.ParseDouble(valueInfo.MinValue)
                                : 0;

                            DefaultValue = string.IsNullOrEmpty(valueInfo.DefaultValue)
                                ? 100
                                : NumberUtilities.ParseDouble(valueInfo.DefaultValue);

                            IJetDataItem<double> maxSpeed = GetItem<double>(AXIS_MAX_SPEED);
                            // The maximum follows the axis maximum speed at the time of this
                            // update, so a later change to that item is not reflected until
                            // UpdateState runs again.
                            MaxValue = maxSpeed.Value;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Works like SpeedDataItem, but caps absolute units by the axis maximum acceleration and
        /// handles the "ms" unit separately.
        /// </summary>
        protected abstract class AccelerationDataItem : JetDoubleDataItem
        {
            protected const string AXIS_MAX_ACCELERATION = "MC013008";

            protected AccelerationDataItem(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                PropertyChanged += OnPropertyChanged;
                UpdateState();
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (Equals(e.PropertyName, PropertyUnit))
                {
                    UpdateState();
                }
            }

            protected override void UpdateState()
            {
                string unit = Unit;
                if (string.IsNullOrEmpty(unit)) unit = "?";

                switch (unit)
                {
                    case "?":
                        {
                            Trace.TraceWarning("Unexpected unit '{0}' for data item '{1}')",
                                Unit,
                                ItemInfo.ID);

                            MinValue = 0;
                            MaxValue = double.MaxValue;
                        }
                        break;
                    case "%":
                        {
                            MinValue = 0.01;
                            MaxValue = 100;
                            DefaultValue = 100;
                        }
                        break;
                    case "ms":
                        {
                            // For "ms" only the maximum is lifted; the minimum and default keep
                            // whatever they held before.
                            MaxValue = double.MaxValue;
                        }
                        break;
                    default:
                        {
                            IValueInfo valueInfo = Context.GetValueInfo(ItemInfo);
                            MinValue = !string.IsNullOrEmpty(valueInfo.MinValue) 
                                ? NumberUtilities.ParseDouble(valueInfo.MinValue)
                                : 0;

                            DefaultValue = string.IsNullOrEmpty(valueInfo.DefaultValue)
                                ? 100
                                : NumberUtilities.ParseDouble(valueInfo.DefaultValue);

                            IJetDataItem<double> maxAcc = GetItem<double>(AXIS_MAX_ACCELERATION);
                            // The maximum follows the axis maximum acceleration at the time of
                            // this update.
                            MaxValue = maxAcc.Value;
                            break;
                        }
                }
            }
        }

        protected sealed class DataItemMC010502 : JetDoubleDataItem
        {
            public DataItemMC010502(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void UpdateState()  // depends on 13005/06
            {
                // update boundaries
                IJetDataItem<double> upperLimit = GetItem<double>("MC013005");
                IJetDataItem<double> lowerLimit = GetItem<double>("MC013006");

                // Example: limits of 500 and -50 restrict this value to the range -50 to 500.
                MaxValue = upperLimit.Value;
                MinValue = lowerLimit.Value;
            }
        }

        /// <summary>
        /// Speed limits come from SpeedDataItem, so the unit decides the range and absolute units
        /// are capped by MC013007.
        /// </summary>
        protected sealed class DataItemMC010503 : SpeedDataItem
        {
            public DataItemMC010503(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// Acceleration limits come from AccelerationDataItem, capped by MC013008 for absolute
        /// units; MC010505, MC011101 and MC011201 behave the same.
        /// </summary>
        protected sealed class DataItemMC010504 : AccelerationDataItem
        {
            public DataItemMC010504(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        protected sealed class DataItemMC010505 : AccelerationDataItem
        {
            public DataItemMC010505(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// Same speed limit behaviour as MC010503.
        /// </summary>
        protected sealed class DataItemMC011001 : SpeedDataItem
        {
            public DataItemMC011001(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        protected sealed class DataItemMC011101 : AccelerationDataItem
        {
            public DataItemMC011101(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        protected sealed class DataItemMC011201 : AccelerationDataItem
        {
            public DataItemMC011201(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }
        }

        // MC013002
        /// <summary>Provides availablity information for the data item.</summary>
        protected sealed class DataItemMC013002 : JetDoubleDataItem
        {
            public DataItemMC013002(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            /// <summary>
            /// The length per revolution only applies to linear axes, so it is available only for
            /// mechanism 1.
            /// </summary>
            protected override void UpdateState()
            {
                IJetDataItem<int> direction = GetItem<int>("VIRT.Config.Axis.Mechanism");
                base.IsAvailable = direction.Value == 1;
            }

            public override bool IsAvailable
            {
                get { return base.IsAvailable; }
                // Writes are discarded, so only the mechanism decides availability.
                set { } // Use computed value only (ignore value)
            }
        }

        //MC019002
        /// <summary>Provides setup information of the data item.</summary>
        protected sealed class DataItemMC019002 : JetIntEnumDataItem
        {
            /// <summary>
            /// Set through Configure and used only to pick the valid enum options.
            /// </summary>
            private IMotionControlContext _mcContext;

            public DataItemMC019002(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
            }

            internal void SetMotionControlContext(IMotionControlContext mcContext)
            {
                _mcContext = mcContext;
                // The options are recomputed each time a context is set, so the list follows the
                // configured controller version.
                UpdateEnumOptions();
            }

            private void UpdateEnumOptions()
            {
                bool showFullRange = HardwareConfigurationUtilities.IsMcxV3(_mcContext?.ConfiguredMcxVersion);
                // Without the full range only options with value 4 or less are offered; for
                // example an option with value 5 is then hidden.
                ValidEnumOptions = showFullRange
                    ? EnumItem.Options
                    : EnumItem.Options.Where(e => e.Value <= 4);
            }
        }

        //MC019217
        protected sealed class DataItemMC019217 : JetIntDataItem
        {
            public DataItemMC019217(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // Reevaluates availability whenever the value changes, not only when the base
                // calls UpdateState.
                ValueChanged += (sender, args) => UpdateState();
                UpdateState();
            }

            protected override void UpdateState()
            {
                // Available only for a positive object number; 0 or a negative value makes the
                // item unavailable.
                base.IsAvailable = Value > 0;
            }

            public override bool IsAvailable
            {
                get { return base.IsAvailable; }
                set { }
            } // Use computed value only (ignore value)
        }

        /// <summary>
        /// Plain double item; it adds no behaviour beyond the base item, like MC019226.
        /// </summary>
        protected sealed class DataItemMC019225 : JetDoubleDataItem
        {
            public DataItemMC019225(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        protected sealed class DataItemMC019226 : JetDoubleDataItem
        {
            public DataItemMC019226(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
            }
        }

        #endregion DataItem Implementations
    }
}
