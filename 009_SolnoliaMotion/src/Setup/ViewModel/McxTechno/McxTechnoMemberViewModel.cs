/*
 * Builds the setup view model for one member of a techno object (a coupled axis) or for the
 * techno's master axis, and exposes its parameters, status values and motion commands for binding.
 * The nested setup context decides which data items apply and routes each one to the controller.
 * Items starting with "MC02" are addressed through the techno object ID and a sub index; all other
 * items use the base default. Each group of parameters is a small nested class that fetches its
 * items from the shared item provider once, in the constructor. The master constructor reuses the
 * member constructor by passing a synthetic master configuration.
 */
namespace Solnolia.Motion.Setup.ViewModel.McxTechno
{
    using System;
    using System.Collections.Generic;
    using Solnolia.Common.Jet32;
    using Solnolia.Common.DataTypes;
    using Solnolia.Motion.Interfaces;
    using Solnolia.Motion.McxProxy;
    using Solnolia.Motion.Setup.Model.DataItems;
    using Solnolia.Motion.Data;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Diagnostics;

    /// <summary>
    /// One instance serves either a coupled member or the master; IsMaster tells which. Both kinds
    /// get the same parameter groups and commands, because the master constructor chains to the
    /// member constructor.
    /// </summary>
    public class McxTechnoMemberViewModel : McxObjectViewModel<IMcxTechnoMemberConfig>
    {
        /// <summary>
        /// Context the base view model uses to filter and address data items for this member. It
        /// reads the coupling type, member index and IDs from the config held in _objectConfig.
        /// </summary>
        protected class McxTechnoMemberSetupContext : McxObjectSetupContext<IMcxTechnoMemberConfig>
        {
            public McxTechnoMemberSetupContext(IMcxInfo mcxInfo, IMcxTechnoMemberConfig technoMemberConfig, Func<IJetDataItemInfo, IMcxUnitConfig> fctGetUnitConfig, Func<string, IJetDataItemInfo> fctGetItemInfo, Func<string, IJetDataItemBase> fctGetItem, McxConnection mcxCommunication, Solnolia.Motion.Data.ApiReference apiReference)
                : base(mcxInfo, technoMemberConfig, fctGetUnitConfig, fctGetItemInfo, fctGetItem, mcxCommunication, apiReference)
            {
            }

            /// <summary>
            /// Called per data item to decide whether it is offered at all. For the master, whose
            /// coupling type is None, the two gearing items are therefore hidden.
            /// </summary>
            public override bool IsSupported(IJetDataItemInfo itemInfo)
            {
                string id = itemInfo.ID;

                // The gearing factor and divisor are only offered for ElGear coupling. Every other
                // item is always supported. ElGearNew is included here, as IsElGear
                // treats it as gearing.
                bool isSupported = id switch
                {
                    "MC023002" or "MC023003"
                    =>
                        _objectConfig.CouplingType == TechnoCouplingType.ElGear || _objectConfig.CouplingType == TechnoCouplingType.ElGearNew,
                    _ => true,
                };

                return isSupported;
            }

            /// <summary>
            /// Picks the remote accessors for an item by its ID prefix. The "MC0200" test must come
            /// first, because those IDs also start with "MC02" and would otherwise take the second
            /// branch. Example: "MC020004" is read with MemberIndex as sub index, so the master
            /// reads it with sub index 0.
            /// </summary>
            public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
            {
                if (itemInfo.ID.StartsWith("MC0200"))
                {
                    int subIndex = _objectConfig.MemberIndex;
                    return base.GetAccessors(itemInfo, _objectConfig.TechnoObjectID, subIndex);
                }

                // Access to Techno-Members is only possible with all Technos
                else if (itemInfo.ID.StartsWith("MC02"))
                {
                    // Member function items are addressed with the member's object ID as sub
                    // index. Items of techno-wide functions use NO_SUB, so the same item is shared
                    // by all members of the techno.
                    int subIndex = (IsTechnoMemberItem(itemInfo) == true) ? _objectConfig.ObjectID : NO_SUB;
                    return base.GetAccessors(itemInfo, _objectConfig.TechnoObjectID, subIndex);
                }
                else
                {
                    return base.GetAccessors(itemInfo);
                }
            }

            /// <summary>
            /// Classifies an "MC02" item by the function code held in the two characters after the
            /// "MC02" prefix. Returns false for any other prefix and for codes that are not
            /// TechnoFunction values.
            /// </summary>
            private static bool IsTechnoMemberItem(IJetDataItemInfo itemInfo)
            {
                bool isMemberItem = false;

                // Access to Techno-Members is only possible with all Technos
                if (itemInfo.ID.StartsWith("MC02"))
                {
                    // Example: "MC021002" gives Substring(4, 2) = "10", which converts to 10. IDs
                    // must have digits at those positions, otherwise Convert.ToInt32 throws a
                    // FormatException.
                    int fctId = System.Convert.ToInt32(itemInfo.ID.Substring(4, 2));
                    // The check on defined values keeps unknown codes out of the switch, so they
                    // count as not member related.
                    if (Enum.IsDefined(typeof(TechnoFunction), fctId))
                    {
                        TechnoFunction fct = (TechnoFunction)Enum.ToObject(typeof(TechnoFunction), fctId);
                        isMemberItem = IsTechnoMemberFunction(fct);
                    }
                }

                return isMemberItem;
            }

            /// <summary>
            /// True for motion, coupling, gearing, filter, slope and cam functions, which act on a
            /// single member. False for definition, options, enable and disable, stop, error
            /// handling, file and read functions, which act on the whole techno.
            /// </summary>
            private static bool IsTechnoMemberFunction(TechnoFunction fct)
            {
                switch (fct)
                {
                    case TechnoFunction.DefineTechno:
                        return false;
                    case TechnoFunction.MovePtp:
                    case TechnoFunction.MoveVelocity:
                    case TechnoFunction.MoveHalt:
                    case TechnoFunction.MovePtpStartNewTargetPos:
                    case TechnoFunction.MoveNewSpeed:
                    case TechnoFunction.MoveNewAcceleration:
                    case TechnoFunction.MoveNewDeceleration:
                    case TechnoFunction.CouplingCouple:
                    case TechnoFunction.CouplingDecouple:
                    case TechnoFunction.GearingConfigure:
                    case TechnoFunction.FilterSetGain:
                    case TechnoFunction.ConfigSlope:
                    case TechnoFunction.CouplingCamCreate:
                    case TechnoFunction.CouplingCamDefineSegment:
                    case TechnoFunction.CouplingCamActivate:
                        return true;
                    case TechnoFunction.DefineOptions:
                    case TechnoFunction.Enable:
                    case TechnoFunction.Disable:
                    case TechnoFunction.Stop:
                    case TechnoFunction.ClearError:
                        return false;
                    case TechnoFunction.MovePtpSuperPose:
                    case TechnoFunction.MoveVelocitySuperPose:
                    case TechnoFunction.StartNewTargetPosSuperPose:
                        return true;
                    case TechnoFunction.ParameterSaveToFile:
                    case TechnoFunction.ParameterLoadFromFile:
                    case TechnoFunction.ReadStatus:
                    case TechnoFunction.ReadError:
                    case TechnoFunction.ReadValue:
                        return false;
                    // Any function not listed is treated as techno-wide, which gives it NO_SUB
                    // addressing in GetAccessors.
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Set once in the constructors as "&lt;coupling text&gt; (&lt;axis name&gt;)" and used
        /// both for DisplayName and ToString.
        /// </summary>
        private readonly string _displayName;
        /// <summary>
        /// Holds the commands for this member; the Cmd* properties below only forward to it.
        /// </summary>
        private readonly McxTechnoMemberCommands _commands;
        /// <summary>
        /// Maps a coupling type to its localized text. ElGear and ElGearNew share one resource, so
        /// both kinds display the same. A value without a case falls back to its enum name.
        /// </summary>
        private static string ToString(TechnoCouplingType couplingType)
        {
            switch (couplingType)
            {
                case TechnoCouplingType.None: return MotionResources.Strings.GetString(80948);
                case TechnoCouplingType.ElGear: return MotionResources.Strings.GetString(80950);
                case TechnoCouplingType.ElGearNew: return MotionResources.Strings.GetString(80950);
                case TechnoCouplingType.Cam: return MotionResources.Strings.GetString(80954);
                case TechnoCouplingType.Table: return MotionResources.Strings.GetString(80952);
                default: return System.Enum.GetName(typeof(TechnoCouplingType), couplingType);
            }
        }

        /// <summary>
        /// Master constructor. The chained member constructor runs first and builds all parameter
        /// groups and commands, using a MasterConfigData whose member index is 0 and whose coupling
        /// is None.
        /// </summary>
        public McxTechnoMemberViewModel(IMcxInfo mcxInfo, int technoObjectId, IMcxAxisConfig masterAxisConfig, McxConnection mcxConnection, Solnolia.Motion.Data.ApiReference apiReference)
            : this(mcxInfo, new MasterConfigData(technoObjectId, masterAxisConfig.ObjectID), masterAxisConfig, mcxConnection, apiReference)
        {
            // These assignments run after the chained constructor and overwrite its AxisName,
            // IsMaster and display name values. They are legal because get-only auto properties
            // and readonly fields may be set again within a constructor.
            this.AxisName = masterAxisConfig.Name;
            this.IsMaster = true;
            // The master always shows the text for coupling type None, for example "<None text>
            // (Axis1)".
            _displayName = $"{ToString(TechnoCouplingType.None)} ({masterAxisConfig.Name})";
        }

        public bool IsMaster { get;  }

        /// <summary>
        /// ElGearNew counts as electronic gearing here as well, consistent with IsSupported.
        /// </summary>
        public bool IsElGear => this.Config.CouplingType == TechnoCouplingType.ElGear || this.Config.CouplingType == TechnoCouplingType.ElGearNew;
        public bool IsCam => this.Config.CouplingType == TechnoCouplingType.Cam;
        public bool IsExternallyControlled { get;}
        public bool IsModulo { get; }
        public bool IsRotatory { get;  }

        public string DisplayName
        {
            get { return _displayName; }
        }

        public override string ToString()
        {
            return _displayName;
        }

        /// <summary>
        /// Member constructor. The axis config supplies the name and the modulo, mechanism and
        /// external control flags. The techno member config supplies the coupling type and the IDs
        /// used for addressing.
        /// </summary>
        public McxTechnoMemberViewModel(IMcxInfo mcxInfo, IMcxTechnoMemberConfig technoMemberConfig, IMcxAxisConfig axisConfig, McxConnection mcxConnection, Solnolia.Motion.Data.ApiReference apiReference)
            : base(mcxInfo, technoMemberConfig, axisConfig, mcxConnection, apiReference)
        {
            this.AxisName = axisConfig.Name;
            this.IsMaster = false;
            _displayName = $"{ToString(technoMemberConfig.CouplingType)} ({axisConfig.Name})";
            // Every group fetches its items from _itemProvider, which the base class must have
            // created before this body runs. Techno groups use "MC02" IDs and go through the
            // techno branch of GetAccessors. Axis groups use "MC01" IDs and take the base default.
            VirtualParam = new TechnoVirtualDataItems(_itemProvider);
            GearingParam = new TechnoConfigGearing(_itemProvider);
            FilterParam = new TechnoConfigFilter(_itemProvider);
            SlopeParam = new TechnoConfigSlope(_itemProvider);
            MovePtpParam = new TechnoMovePtp(_itemProvider);
            MoveSpeedParam = new TechnoMoveSpeed(_itemProvider);
            MoveAccelerationParam = new TechnoMoveAcceleration(_itemProvider);
            MoveDecelerationParam = new TechnoMoveDeceleration(_itemProvider);
            TechnoStatus = new TechnoReadStatus(_itemProvider);
            Status = new AxisReadStatus(_itemProvider);
            ProcessData = new AxisReadValue(_itemProvider);
            AxisConfigMonitoringParam = new AxisConfigMonitoring(_itemProvider);
            AxisMovePtpParam = new AxisMovePtp(_itemProvider);

            // Set before _commands is built, because the commands constructor receives this flag.
            IsExternallyControlled = axisConfig.AxisType.IsExternallyControlled;
            IsModulo = (axisConfig.ModuloType != AxisModuloType.None);
            IsRotatory = (axisConfig.Mechanism == AxisMechanism.Rotatory);

            // The commands are bound to the techno object ID and the member's own object ID. For
            // the master, that object ID is the master axis ID.
            _commands = new McxTechnoMemberCommands(technoMemberConfig.TechnoObjectID, technoMemberConfig.ObjectID, IsExternallyControlled, axisConfig.ModuloType, mcxConnection, _itemProvider);
        }

        /// <summary>
        /// The lambdas let the context read unit configs and data items through this view model at
        /// the time of each call, rather than copying them when the context is created.
        /// </summary>
        protected override McxObjectSetupContext<IMcxTechnoMemberConfig> CreateSetupContext(IMcxTechnoMemberConfig objectConfig, McxConnection mcxCommunication)
        {
            return new McxTechnoMemberSetupContext(this.McxInfo, objectConfig, (itemInfo) => this.GetUnitConfig(itemInfo), (string id) => this.GetDataItemInfo(id), (string id) => this.GetDataItem(id), mcxCommunication, _apiReference);
        }

        public string AxisName { get;  }

        public TechnoVirtualDataItems VirtualParam { get;  }
        public TechnoConfigGearing GearingParam { get; }
        public TechnoConfigFilter FilterParam { get; }
        public TechnoConfigSlope SlopeParam { get; }
        public TechnoMovePtp MovePtpParam { get;  }
        public TechnoMoveSpeed MoveSpeedParam { get;  }
        public TechnoMoveAcceleration MoveAccelerationParam { get;  }
        public TechnoMoveDeceleration MoveDecelerationParam { get;  }
        public TechnoReadStatus TechnoStatus { get; }
        public AxisReadStatus Status { get;  }
        public AxisReadValue ProcessData { get;  }
        public AxisConfigMonitoring AxisConfigMonitoringParam { get;  }
        public AxisMovePtp AxisMovePtpParam { get;  }

        public IJetNumericDataItem<int> StatusOperatingState //auch wenn es so aussieht, wird der Wert kein zweites Mal abgefragt
        {
            get { return Status.OperatingState; }
        }

        public ICommand CmdMovePtp
        {
            get { return _commands.CmdMovePtp; }
        }

        public ICommand CmdMovePtpStepForward
        {
            get { return _commands.CmdMovePtpStepForward; }
        }

        public ICommand CmdMovePtpStepBackward
        {
            get { return _commands.CmdMovePtpStepBackward; }
        }

        public ICommand CmdMovePtpEndlessForward
        {
            get { return _commands.CmdMovePtpEndlessForward; }
        }

        public ICommand CmdMovePtpEndlessBackward
        {
            get { return _commands.CmdMovePtpEndlessBackward; }
        }

        public ICommand CmdMoveHalt
        {
            get { return _commands.CmdMoveHalt; }
        }

        public ICommand CmdCouplingCouple
        {
            get { return _commands.CmdCouplingCouple; }
        }

        public ICommand CmdCouplingDecouple
        {
            get { return _commands.CmdCouplingDecouple; }
        }

        /// <summary>
        /// Minimal configuration describing the master axis, so the master can reuse the member
        /// view model. All values are fixed at construction.
        /// </summary>
        private class MasterConfigData : IMcxTechnoMemberConfig, INotifyPropertyChanged
        {
            public MasterConfigData(int technoObjectId, int masterObjectId)
            {
                // The name embeds the master axis object ID; ToString uses a different wording
                // built from the same ID.
                Name = string.Format("Techno Master ({0})", masterObjectId);
                ObjectID = masterObjectId;
                // A member index of 0 is the sub index used for the master's "MC0200" items in
                // GetAccessors.
                MemberIndex = 0;
                CouplingType = TechnoCouplingType.None;
                CouplingSource = TechnoCouplingSource.SetPosition;
                TechnoObjectID = technoObjectId;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            public string Name { get; }
            public int ObjectID { get; }
            public int MemberIndex { get; }
            public TechnoCouplingType CouplingType { get; }
            public TechnoCouplingSource CouplingSource { get; }
            public int TechnoObjectID { get; }

            public override string ToString()
            {
                return string.Format("TechnoMaster (ID: {0})", this.ObjectID);
            }
        }

        /// <summary>
        /// Holds a value kept only on the client side; its "VIRT." ID matches neither "MC02"
        /// prefix, so GetAccessors uses the base default.
        /// </summary>
        public class TechnoVirtualDataItems
        {
            protected internal TechnoVirtualDataItems(IItemProvider itemProvider)
            {
                MovePtpStep = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("VIRT.MCAxis.MovePtpStep");
            }
            public IJetNumericDataItem<double> MovePtpStep { get; }
        }

        /// <summary>
        /// Gearing parameters. Factor and divisor are the two items that IsSupported restricts to
        /// ElGear and ElGearNew coupling.
        /// </summary>
        public class TechnoConfigGearing
        {
            protected internal TechnoConfigGearing(IItemProvider itemProvider)
            {
                // Factor and divisor are integer items, while the offset is a double.
                Factor = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC023002");
                Divisor = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC023003");
                Offset = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC023004");
            }
            public IJetNumericDataItem<int> Factor { get; }
            public IJetNumericDataItem<int> Divisor { get; }
            public IJetNumericDataItem<double> Offset { get; }
        }

        /// <summary>
        /// Filter gain item of the techno member.
        /// </summary>
        public class TechnoConfigFilter
        {
            protected internal TechnoConfigFilter(IItemProvider itemProvider)
            {
                Gain = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC023602");
            }
            public IJetNumericDataItem<double> Gain { get; }
        }

        /// <summary>
        /// Slope settings, exposed as integer enum items so the view can offer their choices.
        /// </summary>
        public class TechnoConfigSlope
        {
            protected internal TechnoConfigSlope(IItemProvider itemProvider)
            {
                SlopeType = itemProvider.GetUpdateItem<IJetIntEnumDataItem>("MC024002");
                SpeedType = itemProvider.GetUpdateItem<IJetIntEnumDataItem>("MC024003");
                AccelerationType = itemProvider.GetUpdateItem<IJetIntEnumDataItem>("MC024005");
            }
            public IJetIntEnumDataItem SlopeType { get; }
            public IJetIntEnumDataItem SpeedType { get; }
            public IJetIntEnumDataItem AccelerationType { get; }
        }

        /// <summary>
        /// Point-to-point target values of the techno member. Their IDs start with "MC02", so they
        /// are addressed through the techno object.
        /// </summary>
        public class TechnoMovePtp
        {
            protected internal TechnoMovePtp(IItemProvider itemProvider)
            {
                TargetPosition = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC020503");
                TargetWindow = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC020507");
            }
            public IJetNumericDataItem<double> TargetPosition { get;  }
            public IJetNumericDataItem<double> TargetWindow { get; }
        }

        public class TechnoMoveSpeed
        {
            protected internal TechnoMoveSpeed(IItemProvider itemProvider)
            {
                TargetSpeed = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC021002");
            }
            public IJetNumericDataItem<double> TargetSpeed { get; }
        }

        public class TechnoMoveAcceleration
        {
            protected internal TechnoMoveAcceleration(IItemProvider itemProvider)
            {
                Acceleration = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC021102");
            }
            public IJetNumericDataItem<double> Acceleration { get; }
        }

        public class TechnoMoveDeceleration
        {
            protected internal TechnoMoveDeceleration(IItemProvider itemProvider)
            {
                Deceleration = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC021202");
            }
            public IJetNumericDataItem<double> Deceleration { get; }
        }

        /// <summary>
        /// Techno status values, plus LeadingValueType, which is derived from the coupling mode and
        /// raises PropertyChanged when recomputed.
        /// </summary>
        public class TechnoReadStatus : INotifyPropertyChanged
        {
            protected internal TechnoReadStatus(IItemProvider itemProvider)
            {
                CouplingMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC020004");
                OperatingMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC029002");
                OperatingState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC029003");

                //Add EventHandler to ChangedCouplingMode to Set LeadingValueType correctly
                CouplingMode.ValueChanged += (src, args) =>
                    {
                        //Leading value is master position if no coupling or table coupling, exact actual position for
                        //all other coupling types equal or larger than 10 (see enum TechnoCouplingMode)
                        LeadingValueType = ((CouplingMode.Value >= 10)? 1 : 0);
                        // Raised on every coupling mode change, even when the derived value stays
                        // the same. Example: a mode of 12 gives 1, a mode of 3 gives 0.
                        NotifyPropertyChanged(nameof(LeadingValueType));
                    };
            }
            public event PropertyChangedEventHandler PropertyChanged;
            public IJetNumericDataItem<int> CouplingMode { get; }
            public IJetNumericDataItem<int> OperatingMode { get; }
            public IJetNumericDataItem<int> OperatingState { get; }
            /// <summary>
            /// Stays 0 until the first ValueChanged event from CouplingMode arrives.
            /// </summary>
            public int LeadingValueType { get;  private set; }
            
            /// <summary>
            /// Because this runs inside the ValueChanged handler, catching here keeps a failing
            /// subscriber from propagating out of that event.
            /// </summary>
            private void NotifyPropertyChanged(string propertyName)
            {
                try
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
                // Property-Changed-Event-Handling may never throw an exception
                catch (Exception ex)
                {
                    // The error is only traced; the property change is not raised again.
                    System.Diagnostics.Trace.TraceError($"NotifyPropertyChanged failed for '{propertyName}': {ex.ToString()}");
                }
            }
        }

        /// <summary>
        /// Axis-level target position; its "MC01" ID takes the base addressing path, not the techno
        /// one.
        /// </summary>
        public class AxisMovePtp
        {
            public AxisMovePtp(IItemProvider itemProvider)
            {
                TargetPosition = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC010502");
            }
            public IJetNumericDataItem<double> TargetPosition { get; }
        };

        /// <summary>
        /// Axis monitoring limit for the tracking error, addressed like the other axis items.
        /// </summary>
        public class AxisConfigMonitoring
        {
            public AxisConfigMonitoring(IItemProvider itemProvider)
            {
                TrackingErrorLimit = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC013503");
            }
            public IJetNumericDataItem<double> TrackingErrorLimit { get; }
        }

        /// <summary>
        /// Axis status values. Status.OperatingState is also exposed directly as
        /// StatusOperatingState.
        /// </summary>
        public class AxisReadStatus
        {
            public AxisReadStatus(IItemProvider itemProvider)
            {
                OperatingMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019002");
                OperatingState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019003");
                SlopeState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019005");
                // Holds a boolean value, but is exposed as an integer item.
                InTargetWindow = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019009");//BOOL
                SyncState = itemProvider.GetUpdateItem<IJetIntEnumDataItem>("MC019010");
            }
            public IJetNumericDataItem<int> OperatingMode { get; }
            public IJetNumericDataItem<int> OperatingState { get; }
            public IJetNumericDataItem<int> SlopeState { get; }
            public IJetNumericDataItem<int> InTargetWindow { get; }
            public IJetIntEnumDataItem SyncState { get; }
        }

        /// <summary>
        /// Actual values of the axis, such as position, speed and tracking error, together with the
        /// IDs of the active techno and cam profile.
        /// </summary>
        public class AxisReadValue
        {
            public AxisReadValue(IItemProvider itemProvider)
            {
                SetSpeed = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019206");
                ActualPosition = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019208");
                TrackingError = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019209");
                ActiveTechnoID = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019217");
                ActiveCamProfile = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019218");
                TrackingErrorMax = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019225");//REAL
                TrackingErrorMin = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019226");//REAL
            }
            public IJetNumericDataItem<double> SetSpeed { get; }
            public IJetNumericDataItem<double> ActualPosition { get; }
            public IJetNumericDataItem<double> TrackingError { get; }
            public IJetNumericDataItem<int> ActiveTechnoID { get; }
            public IJetNumericDataItem<int> ActiveCamProfile { get; }
            public IJetNumericDataItem<double> TrackingErrorMax { get; }
            public IJetNumericDataItem<double> TrackingErrorMin { get; }
        }
    }
}
