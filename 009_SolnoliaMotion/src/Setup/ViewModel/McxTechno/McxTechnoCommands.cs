/*
 * Builds the command objects a techno view binds to, each sending one operation for a single
 * techno ID over one shared controller connection. The constructor wraps the ID, member view
 * models, connection and item provider in one CommandContext that all commands share, so they all
 * talk through the same communication object. Most commands forward a single call; CoupleAll and
 * DecoupleAll loop over the non-master members. MoveBase and MoveBaseStop also share a per-member
 * MoveBaseMode map and a 250 ms timer: MoveBase decouples followers, moves axes and then polls
 * until none is Running before recoupling, and MoveBaseStop cancels that cycle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel.McxTechno
{
    internal class McxTechnoCommands
    {
        private readonly CommandContext _cmdContext;

        /// <summary>
        /// The member sequence is kept as given and enumerated again by later commands, so every
        /// enumeration must yield the same model instances used as keys in the shared move map.
        /// </summary>
        internal McxTechnoCommands(int technoID, IEnumerable<McxTechnoMemberViewModel> memberModels, McxConnection mcxConnection, IItemProvider itemProvider)
        {
            _cmdContext = new CommandContext(technoID, memberModels, mcxConnection, itemProvider);

            CmdActivate = new Activate(_cmdContext);
            CmdDeactivate = new Deactivate(_cmdContext);
            CmdEnable = new Enable(_cmdContext);
            CmdDisable = new Disable(_cmdContext);
            CmdClearErrors = new ClearErrors(_cmdContext);
            CmdCoupleAll = new CoupleAll(_cmdContext);
            CmdDecoupleAll = new DecoupleAll(_cmdContext);
            // Seeds every member as Stopped so CheckAxisArrival and MoveBaseStop can index any
            // member without a missing key; Add throws if the same model appears twice.
            var mapMoveBaseMode = new Dictionary<McxTechnoMemberViewModel, MoveBaseMode>();
            foreach (var memberModel in memberModels)
                mapMoveBaseMode.Add(memberModel, MoveBaseMode.Stopped);
            // One System.Timers.Timer (interval in milliseconds) is shared so MoveBaseStop can
            // stop the polling that MoveBase starts; only MoveBase subscribes to its Elapsed
            // event.
            var timer = new Timer(250);
            CmdMoveBase = new MoveBase(_cmdContext, mapMoveBaseMode, timer);
            CmdMoveBaseStop = new MoveBaseStop(_cmdContext, mapMoveBaseMode, timer);
        }

        public System.Windows.Input.ICommand CmdActivate { get; }
        public System.Windows.Input.ICommand CmdDeactivate { get; }
        public System.Windows.Input.ICommand CmdEnable { get; }
        public System.Windows.Input.ICommand CmdDisable { get; }
        public System.Windows.Input.ICommand CmdClearErrors { get; }
        public System.Windows.Input.ICommand CmdCoupleAll { get; }
        public System.Windows.Input.ICommand CmdDecoupleAll { get; }
        public System.Windows.Input.ICommand CmdMoveBase { get; }
        public System.Windows.Input.ICommand CmdMoveBaseStop { get; }

        /// <summary>
        /// Per-member move state: StartMoveBase sets Running, CheckAxisArrival turns Running into
        /// Arrived once the axis reports Enabled, and both CheckAxisArrival and MoveBaseStop reset
        /// members to Stopped.
        /// </summary>
        public enum MoveBaseMode
        {
            Stopped,
            Running,
            Arrived,
        }

        /// <summary>
        /// Holds what every command needs and implements IItemProvider by forwarding McxInfo and
        /// GetUpdateItem to the provider passed in.
        /// </summary>
        private class CommandContext : IItemProvider
        {
            private readonly IEnumerable<McxTechnoMemberViewModel> _memberModels;
            private readonly IItemProvider _itemProvider;

            public CommandContext(int technoID, IEnumerable<McxTechnoMemberViewModel> memberModels, McxConnection mcxConnection, IItemProvider itemProvider)
            {
                TechnoID = technoID;
                // A single McxCommunication is built here and handed to both user APIs, so techno
                // and axis calls go through the same communication object.
                var mcxComm = new McxCommunication(mcxConnection);
                TechnoUserApi = new McxTechnoUserApi(mcxComm);
                AxisUserApi = new McxAxisUserApi(mcxComm);
                _memberModels = memberModels;
                _itemProvider = itemProvider;
            }
            public int TechnoID { get; }
            public IEnumerable<McxTechnoMemberViewModel> MemberModels { get => _memberModels; }
            public McxTechnoUserApi TechnoUserApi { get; }
            public McxAxisUserApi AxisUserApi { get; }
            public IMcxInfo McxInfo { get => _itemProvider.McxInfo; }
            public TItem GetUpdateItem<TItem>(string jetID) where TItem : IJetDataItemBase => _itemProvider.GetUpdateItem<TItem>(jetID);
        }

        /// <summary>
        /// Ties each command to the Techno object class and hands the base class the operating
        /// modes and states that subclasses list as static sets.
        /// </summary>
        private abstract class TechnoCommandBase : McxCommandBase
        {
            protected readonly CommandContext _cmdContext;
            protected TechnoCommandBase(CommandContext cmdContext, HashSet<OperatingMode> opModes, HashSet<OperatingState> opStates)
                : base(MCObjectClass.Techno, cmdContext, opModes, opStates)
            {
                _cmdContext = cmdContext;
            }
        }

        /// <summary>
        /// Gives the base only the Inactive mode and Inactive state; Execute ignores its parameter
        /// and issues one activate call for this techno.
        /// </summary>
        private class Activate : TechnoCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Inactive };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Inactive };

            public Activate(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.TechnoUserApi.Activate(_cmdContext.TechnoID);
            }
        }

        /// <summary>
        /// Gives the base Normal mode with Enabled or Disabled state, and sends a single deactivate
        /// call.
        /// </summary>
        private class Deactivate : TechnoCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.Disabled };

            public Deactivate(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.TechnoUserApi.Deactivate(_cmdContext.TechnoID);
            }
        }

        /// <summary>
        /// Gives the base Normal or Buffered mode with the Disabled state, and sends a single
        /// power-enable call.
        /// </summary>
        private class Enable : TechnoCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Buffered };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Disabled };

            public Enable(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.TechnoUserApi.PowerEnable(_cmdContext.TechnoID);
            }
        }

        /// <summary>
        /// Shares Enable's modes but lists the enabled, running, error and suspended states, and
        /// sends a single power-disable call.
        /// </summary>
        private class Disable : TechnoCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Buffered };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.EnabledError, OperatingState.Suspended };

            public Disable(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.TechnoUserApi.PowerDisable(_cmdContext.TechnoID);
            }
        }

        /// <summary>
        /// Lists the widest mode and state sets of all these commands, including the error mode and
        /// error states, and sends a single clear-errors call.
        /// </summary>
        private class ClearErrors : TechnoCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Inactive, OperatingMode.Normal, OperatingMode.Buffered, OperatingMode.Error };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Inactive, OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.EnabledError, OperatingState.Suspended, OperatingState.Disabled, OperatingState.DisabledError };

            public ClearErrors(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.TechnoUserApi.ClearErrors(_cmdContext.TechnoID);
            }
        }

        private class CoupleAll : TechnoCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Error };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.EnabledError, OperatingState.Suspended };

            public CoupleAll(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                // Couples every non-master member that is not already coupled, one CouplingCouple
                // call per follower.
                var technoID = _cmdContext.TechnoID;

                var followerModels = _cmdContext.MemberModels.Where(m => !m.IsMaster);
                // The follower IDs are copied into a list first, so the member sequence is
                // enumerated only once before the controller calls start.
                var followerAxisIds = followerModels.Select(m => m.ObjectId).ToList();
                foreach (var id in followerAxisIds)
                {
                    // A follower whose StatusSync parameter reads non-zero counts as coupled and
                    // is skipped, so running this twice sends no second couple call for it.
                    var isAxisCoupled = _cmdContext.AxisUserApi.ReadParameter<int>(id, AxisParameter.StatusSync) != 0;
                    if (isAxisCoupled)
                        continue;

                    var coupleParam = new TechnoCouplingCoupleParam();
                    coupleParam.axisId = id;
                    coupleParam.coupleMode = TechnoCoupleMode.ImmediateSnap;
                    // The positions and direction are sent with the same values the couple calls
                    // in CheckAxisArrival use.
                    coupleParam.masterPosition = double.MaxValue;
                    coupleParam.masterDirection = (Direction)int.MaxValue;
                    coupleParam.followerPosition = double.MaxValue;
                    _cmdContext.TechnoUserApi.CouplingCouple(technoID, coupleParam);
                }
            }
        }

        private class DecoupleAll : TechnoCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Error };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.EnabledError, OperatingState.Suspended };

            public DecoupleAll(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            /// <summary>
            /// Unlike CoupleAll, no sync status is read: a decouple with Immediate_Stop is sent for
            /// every non-master member, whether coupled or not.
            /// </summary>
            public override void Execute(object parameter)
            {
                var technoID = _cmdContext.TechnoID;

                var followerModels = _cmdContext.MemberModels.Where(m => !m.IsMaster);
                var followerAxisIds = followerModels.Select(m => m.ObjectId).ToList();
                foreach (var id in followerAxisIds)
                {
                    var decoupleParam = new TechnoCouplingDecoupleParam();
                    decoupleParam.axisId = id;
                    decoupleParam.decoupleMode = TechnoDecoupleMode.Immediate_Stop;
                    decoupleParam.masterPosition = double.MaxValue;
                    decoupleParam.deceleration = double.MaxValue;
                    _cmdContext.TechnoUserApi.CouplingDecouple(technoID, decoupleParam);
                }
            }
        }

        /// <summary>
        /// Shared base of MoveBase and MoveBaseStop, holding the move map and timer that both must
        /// see so that stopping cancels a running move cycle.
        /// </summary>
        private abstract class MoveBaseBase : TechnoCommandBase
        {
            protected readonly IDictionary<McxTechnoMemberViewModel, MoveBaseMode> _mapMoveBaseMode;
            protected readonly Timer _timer;

            protected MoveBaseBase(CommandContext cmdContext, HashSet<OperatingMode> opModes, HashSet<OperatingState> opStates,
                IDictionary<McxTechnoMemberViewModel, MoveBaseMode> mapMoveBaseMode, Timer timer)
                : base(cmdContext, opModes, opStates)
            {
                _mapMoveBaseMode = mapMoveBaseMode;
                _timer = timer;
            }

            /// <summary>
            /// Returns false only when the single master member is externally controlled; with no
            /// master, or a null context, the result is true. SingleOrDefault throws if more than
            /// one member reports IsMaster.
            /// </summary>
            protected override bool IsExecutable()
            {
                var masterModel = _cmdContext?.MemberModels.SingleOrDefault(m => m.IsMaster);
                if (masterModel != null && masterModel.IsExternallyControlled)
                    return false;
                return true;
            }
        }

        private class MoveBase : MoveBaseBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Error };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.EnabledError, OperatingState.Suspended };

            public MoveBase(CommandContext cmdContext, IDictionary<McxTechnoMemberViewModel, MoveBaseMode> mapMoveBaseMode, Timer timer)
                : base(cmdContext, opModes, opStates, mapMoveBaseMode, timer)
            {
                // Subscribing here means each timer tick runs CheckAxisArrival; AutoReset keeps it
                // firing every interval until CheckAxisArrival or MoveBaseStop stops it. The
                // handler runs on a thread-pool thread, not the UI thread.
                _timer.Elapsed += OnTimerElapsed;
                _timer.AutoReset = true;
            }

            public override void Execute(object parameter)
            {
                // The command parameter is expected to be the selected member models; members not
                // in it keep their current map state.
                var selectedModels = parameter as IEnumerable<McxTechnoMemberViewModel>;
                StartMoveBase(selectedModels);
            }

            private void OnTimerElapsed(object sender, ElapsedEventArgs e)
            {
                CheckAxisArrival();
            }

            /// <summary>
            /// Computes where a cam follower should stand for the master's current actual position.
            /// Example: master at 120 with master offset 20 evaluates the cam at 100; if the cam
            /// yields 45 and the follower offset is 5, the result is 40.
            /// </summary>
            private double GetCamCouplingPosition(McxTechnoMemberViewModel camFollower)
            {
                // The source is fixed to ActualPosition, so the conditional below always picks
                // ValueActualPosition.
                var positionSource = TechnoCouplingSource.ActualPosition;
                var techno = _cmdContext.TechnoUserApi;
                var axis = _cmdContext.AxisUserApi;

                var technoID = _cmdContext.TechnoID;
                var followerAxisID = camFollower.ObjectId;
                // Single throws unless exactly one member is the master.
                var masterAxisID = _cmdContext.MemberModels.Single(m => m.IsMaster).ObjectId;

                var camProfileID = axis.ReadParameter<int>(followerAxisID, AxisParameter.ValueCamId);
                var camMasterOffset = axis.ReadParameter<double>(followerAxisID, AxisParameter.ValueCamMasterOffset);
                var camFollowerOffset = axis.ReadParameter<double>(followerAxisID, AxisParameter.ValueCamFollowerOffset);

                var sourceParam = positionSource == TechnoCouplingSource.ActualPosition ? AxisParameter.ValueActualPosition : AxisParameter.ValuePrimaryFeedbackPosition;
                var masterPosition = axis.ReadParameter<double>(masterAxisID, sourceParam);
                masterPosition -= camMasterOffset;

                var followerPosition = techno.EvaluateCam(technoID, followerAxisID, camProfileID, masterPosition).followerPosition;
                followerPosition -= camFollowerOffset;

                return followerPosition;
            }

            /// <summary>
            /// Runs in two passes over the selection: every selected follower is decoupled first,
            /// then each selected member, master included, gets a point-to-point move.
            /// </summary>
            private void StartMoveBase(IEnumerable<McxTechnoMemberViewModel> selectedModels)
            {
                foreach (var model in selectedModels)
                {
                    if (model.IsMaster)
                        continue;

                    var decoupleParam = new TechnoCouplingDecoupleParam
                    {
                        axisId = model.ObjectId,
                        decoupleMode = TechnoDecoupleMode.Immediate_Stop,
                        masterPosition = double.MaxValue,
                        deceleration = double.MaxValue,
                    };

                    _cmdContext.TechnoUserApi.CouplingDecouple(_cmdContext.TechnoID, decoupleParam);
                }

                foreach (var model in selectedModels)
                {
                    // Non-cam members move to position 0; only cam followers get a computed
                    // target.
                    double targetPosition = 0;
                    if (model.IsCam)
                    {
                        var activeTechnoID = model.ProcessData.ActiveTechnoID.Value;
                        // A cam follower whose active techno is another one, or whose active cam
                        // profile is 0, is skipped: it has already been decoupled, but it is never
                        // marked Running, so CheckAxisArrival will not recouple it.
                        if (activeTechnoID != _cmdContext.TechnoID || model.ProcessData.ActiveCamProfile.Value == 0)
                            continue;
                        targetPosition = GetCamCouplingPosition(model);
                    }

                    // Modulo axes take the shortest way to the target, while others move to it
                    // absolutely.
                    var positioningMode = model.IsModulo ? AxisPositioningMode.ShortestWay : AxisPositioningMode.Absolute;
                    var parameter = new AxisMovePtpParam
                    {
                        PositioningMode = positioningMode,
                        TargetPosition = targetPosition,
                        Acceleration = double.MaxValue,
                        Deceleration = double.MaxValue,
                        Speed = double.MaxValue,
                        TargetWindow = double.MaxValue,
                    };

                    _cmdContext.TechnoUserApi.MovePtp(_cmdContext.TechnoID, model.ObjectId, parameter);
                    // Marking Running only after MovePtp is sent ties arrival tracking to axes
                    // that were actually commanded to move.
                    _mapMoveBaseMode[model] = MoveBaseMode.Running;
                }
                // Started after all moves are sent; if no member ended Running, the first tick
                // finds none Running and simply resets everything to Stopped.
                _timer.Start();
            }

            /// <summary>
            /// Called on each timer tick. Example with followers A and B moving: on tick 1, A
            /// reports Enabled and becomes Arrived while B is still Running, so it returns; on tick
            /// 2, B becomes Arrived, the timer stops, both are recoupled and every member returns
            /// to Stopped.
            /// </summary>
            private void CheckAxisArrival()
            {
                // The member list is taken once so both loops below visit the same models.
                var modelsOfTechno = _cmdContext.MemberModels.ToList();
                foreach (var model in modelsOfTechno)
                {
                    // The master's state comes from the techno's StatusSlopeState parameter, while
                    // followers use their own status value.
                    var operatingState = model.IsMaster
                        ? (OperatingState) _cmdContext.TechnoUserApi.ReadParameter<int>(_cmdContext.TechnoID, TechnoParameter.StatusSlopeState)
                        : (OperatingState) model.Status.OperatingState.Value;

                    // Only a Running member can become Arrived; Stopped members stay as they are.
                    if (operatingState == OperatingState.Enabled && _mapMoveBaseMode[model] == MoveBaseMode.Running)
                        _mapMoveBaseMode[model] = MoveBaseMode.Arrived;
                }

                // Any member still Running keeps the timer going and defers all recoupling to a
                // later tick.
                if (_mapMoveBaseMode.Values.Contains(MoveBaseMode.Running))
                    return;

                _timer.Stop();
                foreach (var model in modelsOfTechno)
                {
                    if (!model.IsMaster && _mapMoveBaseMode[model] == MoveBaseMode.Arrived)
                    {
                        var coupleParam = new TechnoCouplingCoupleParam { axisId = model.ObjectId };
                        // The couple mode follows the follower's configured coupling type; for
                        // None no mode is assigned, so the parameter's default is sent.
                        switch (model.Config.CouplingType)
                        {
                            case TechnoCouplingType.ElGear:
                            case TechnoCouplingType.ElGearNew:
                                coupleParam.coupleMode = TechnoCoupleMode.Immediate;
                                break;
                            case TechnoCouplingType.Cam:
                                coupleParam.coupleMode = TechnoCoupleMode.ImmediateSnap;
                                break;
                            case TechnoCouplingType.None:
                                break;
                        }
                        coupleParam.masterPosition = double.MaxValue;
                        coupleParam.masterDirection = (Direction)int.MaxValue;
                        coupleParam.followerPosition = double.MaxValue;
                        _cmdContext.TechnoUserApi.CouplingCouple(_cmdContext.TechnoID, coupleParam);
                    }

                    // Every member, master and non-arrived ones included, returns to Stopped so
                    // the next MoveBase starts from a clean map.
                    _mapMoveBaseMode[model] = MoveBaseMode.Stopped;
                }
            }
        }

        private class MoveBaseStop : MoveBaseBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Error };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.EnabledError, OperatingState.Suspended };

            public MoveBaseStop(CommandContext cmdContext, IDictionary<McxTechnoMemberViewModel, MoveBaseMode> mapMoveBaseMode, Timer timer)
                : base(cmdContext, opModes, opStates, mapMoveBaseMode, timer) { }

            public override void Execute(object parameter)
            {
                // The timer is stopped first so a later tick cannot recouple axes while they are
                // being halted.
                _timer.Stop();
                // Every member, master included, is reset to Stopped and halted, whether or not it
                // was part of the move.
                foreach (var model in _cmdContext.MemberModels)
                {
                    _mapMoveBaseMode[model] = MoveBaseMode.Stopped;
                    var parameter3 = new AxisMoveHaltParam
                    {
                        HaltMode = AxisHaltMode.Normal,
                        Deceleration = double.MaxValue,
                    };
                    _cmdContext.TechnoUserApi.MoveHalt(_cmdContext.TechnoID, model.ObjectId, parameter3);
                }
            }
        }
    }
}
