/*
 * Builds the set of ICommand objects a view model binds to for one geo group of a motion
 * controller; one object owns them all. Every command shares one CommandContext, which carries the
 * geo ID, the kinematic type, the controller APIs and access to data items by ID. Activate,
 * enable, disable, clear-errors and teach commands act directly on the calling thread. The two
 * move commands read their targets from data items, build a MotionScript and hand it to the one
 * shared CommandSequenceExecutor, which runs the script on a thread-pool task and polls the
 * controller state until each move ends. Stop raises an event that cancels the running script
 * before it sends the stop call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Solnolia.Motion.Data.Kinematic;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;

#pragma warning disable 656

namespace Solnolia.Motion.Setup.ViewModel.McxGeo
{
    /// <summary>
    /// Holds the commands as public ICommand properties, so callers see only the interface. The
    /// concrete command classes, the context and the executor stay private to this type.
    /// </summary>
    internal class McxGeoCommands
    {
        /// <summary>
        /// One context is shared by every command, so all of them address the same geo ID, the same
        /// API objects and the same item provider.
        /// </summary>
        private readonly CommandContext _cmdContext;

        /// <summary>
        /// One executor is shared by both move commands, so at most one motion script runs for this
        /// geo group at a time. Starting a linear move cancels a running PTP script, and the
        /// reverse also holds.
        /// </summary>
        private readonly CommandSequenceExecutor _executor;

        /// <summary>
        /// The caller provides the connection and the item provider. The constructor itself sends
        /// nothing to the controller; it only creates objects.
        /// </summary>
        internal McxGeoCommands(int geoID, IKinematicType kinematicType, IEnumerable<McxGeoMemberViewModel> memberModels, McxConnection mcxConnection, IItemProvider itemProvider)
        {
            // The context must exist before the executor and the commands, because each of them
            // keeps a reference to it from construction on.
            _cmdContext = new CommandContext(geoID, kinematicType, memberModels, mcxConnection, itemProvider);
            _executor = new CommandSequenceExecutor(_cmdContext);

            CmdActivate = new Activate(_cmdContext);
            CmdDeactivate = new Deactivate(_cmdContext);
            CmdEnable = new Enable(_cmdContext);
            CmdDisable = new Disable(_cmdContext);
            CmdClearErrors = new ClearErrors(_cmdContext);

            // Only the two move commands get the executor. Every other command sends a single API
            // call and does not touch the running script.
            CmdMoveLinear = new MoveLinear(_cmdContext, _executor);
            CmdMovePtp = new MovePtp(_cmdContext, _executor);
            CmdStop = new Stop(_cmdContext);

            CmdTeachPositionA = new TeachPositionA(_cmdContext);
            CmdTeachPositionB = new TeachPositionB(_cmdContext);

            // The cast is needed because the property is typed as ICommand. The handler cancels
            // the running script when Stop executes. That cancel waits up to about 1.5 s for the
            // script task to finish, and it runs on the thread that executed Stop.
            var stopCmd = (Stop)CmdStop;
            stopCmd.StopRequested += (sender, args) => _executor.RequestCancel();
        }

        public ICommand CmdActivate { get; }
        public ICommand CmdDeactivate { get; }
        public ICommand CmdEnable { get; }
        public ICommand CmdDisable { get; }
        public ICommand CmdClearErrors { get; }

        public ICommand CmdMoveLinear { get; }
        public ICommand CmdMovePtp { get; }
        public ICommand CmdStop { get; }

        public ICommand CmdTeachPositionA { get; }
        public ICommand CmdTeachPositionB { get; }


        /// <summary>
        /// True only while a script started with the endless-loop option is still running. A script
        /// that has finished, or a single move, gives false.
        /// </summary>
        public bool IsCommandExecutorRunningInEndlessMode => _executor.IsRunning && _executor.IsEndlessMode;
        /// <summary>
        /// This cancels the running script but sends no stop call to the controller, unlike Stop
        /// and unlike starting a new move. It can block the caller for up to about 1.5 s.
        /// </summary>
        public void CancelCommandExecution() => _executor.RequestCancel();


        /// <summary>
        /// Implements IItemProvider by passing McxInfo and GetUpdateItem straight to the wrapped
        /// provider. This lets commands and scripts read and write data items through the context
        /// alone.
        /// </summary>
        private class CommandContext : IItemProvider
        {
            private readonly IEnumerable<McxGeoMemberViewModel> _memberModels;
            private readonly IItemProvider _itemProvider;

            public CommandContext(int geoID, IKinematicType kinematicType, IEnumerable<McxGeoMemberViewModel> memberModels, McxConnection mcxConnection, IItemProvider itemProvider)
            {
                GeoID = geoID;
                KinematicType = kinematicType;

                // A single McxCommunication is created over the connection and shared by both API
                // objects.
                var communication = new McxCommunication(mcxConnection);
                GeoUserApi = new McxGeoUserApi(communication);
                AxisUserApi = new McxAxisUserApi(communication);

                _memberModels = memberModels;
                _itemProvider = itemProvider;
            }

            public int GeoID { get; }
            public IKinematicType KinematicType { get; }

            public IEnumerable<McxGeoMemberViewModel> MemberModels => _memberModels;

            public McxGeoUserApi GeoUserApi { get; }
            public McxAxisUserApi AxisUserApi { get; }

            public IMcxInfo McxInfo => _itemProvider.McxInfo;
            public V GetUpdateItem<V>(string jetID) where V : IJetDataItemBase => _itemProvider.GetUpdateItem<V>(jetID);
        }





        /// <summary>
        /// The base for every geo command. It tags the command with MCObjectClass.Geo and hands the
        /// subclass's operating-mode and operating-state sets to McxCommandBase.
        /// </summary>
        private abstract class GeoCommandBase : McxCommandBase
        {
            /// <summary>
            /// The mode and state sets passed in are the static fields of each subclass. Static
            /// field initializers run before the first instance constructor, so the sets already
            /// exist when this constructor runs, even though each subclass declares them below its
            /// constructor.
            /// </summary>
            protected GeoCommandBase(CommandContext cmdContext, HashSet<OperatingMode> opModes, HashSet<OperatingState> opStates)
                : base(MCObjectClass.Geo, cmdContext, opModes, opStates)
            {
               _cmdContext = cmdContext;
            }

            /// <summary>
            /// The context is kept here as well as being passed to the base class, so subclasses
            /// can use its typed members such as GeoUserApi and GetUpdateItem.
            /// </summary>
            protected readonly CommandContext _cmdContext;

            /// <summary>
            /// These are the data-item IDs passed to GetUpdateItem. The first is the positioning
            /// mode that picks absolute or relative moves. Next come the taught points A and B,
            /// each an X/Y/Z position plus a U orientation. Then the relative deltas, and finally
            /// the waiting time used between moves in the endless loop.
            /// </summary>
            protected const string POS_MODE = "VIRT.MCGeo.PositioningMode";
            protected const string POS_A_X = "VIRT.MCGeo.PositionA_X";
            protected const string POS_A_Y = "VIRT.MCGeo.PositionA_Y";
            protected const string POS_A_Z = "VIRT.MCGeo.PositionA_Z";
            protected const string ORI_A_U = "VIRT.MCGeo.OrientationA_U";
            protected const string POS_B_X = "VIRT.MCGeo.PositionB_X";
            protected const string POS_B_Y = "VIRT.MCGeo.PositionB_Y";
            protected const string POS_B_Z = "VIRT.MCGeo.PositionB_Z";
            protected const string ORI_B_U = "VIRT.MCGeo.OrientationB_U";
            protected const string DELTA_X = "VIRT.MCGeo.Delta_X";
            protected const string DELTA_Y = "VIRT.MCGeo.Delta_Y";
            protected const string DELTA_Z = "VIRT.MCGeo.Delta_Z";
            protected const string DELTA_U = "VIRT.MCGeo.Delta_U";
            protected const string WAIT_TIME = "VIRT.MCGeo.WaitingTimeReversalPoint";
        }

        /// <summary>
        /// Sends activate for the geo ID. Its single allowed mode and single allowed state are both
        /// Inactive.
        /// </summary>
        private class Activate : GeoCommandBase
        {
            public Activate(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.GeoUserApi.Activate(_cmdContext.GeoID);
            }


            /// <summary>
            /// These static sets are shared by every Activate instance.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Inactive
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Inactive
            };
        }

        /// <summary>
        /// Sends deactivate for the geo ID. It is allowed in the Normal and Inactive modes, and in
        /// the enabled, disabled, inactive and disabled-error states.
        /// </summary>
        private class Deactivate : GeoCommandBase
        {

            public Deactivate(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.GeoUserApi.Deactivate(_cmdContext.GeoID);
            }


            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
                OperatingMode.Inactive
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Enabled,
                OperatingState.Disabled,
                OperatingState.Inactive,
                OperatingState.DisabledError
            };
        }

        /// <summary>
        /// Sends power enable. Its only allowed state is Disabled, in Normal or Buffered mode.
        /// </summary>
        private class Enable : GeoCommandBase
        {
            public Enable(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.GeoUserApi.PowerEnable(_cmdContext.GeoID);
            }


            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
                OperatingMode.Buffered
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Disabled
            };
        }

        /// <summary>
        /// Sends power disable. It is allowed in any of the enabled states and in Suspended, in
        /// Normal or Buffered mode.
        /// </summary>
        private class Disable : GeoCommandBase
        {

            public Disable(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.GeoUserApi.PowerDisable(_cmdContext.GeoID);
            }


            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
                OperatingMode.Buffered
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Enabled,
                OperatingState.EnabledRunning,
                OperatingState.EnabledError,
                OperatingState.Suspended
            };
        }

        /// <summary>
        /// Sends clear-errors. Its sets cover the Inactive, Normal, Buffered and Error modes and
        /// seven operating states, so it is offered in most situations.
        /// </summary>
        private class ClearErrors : GeoCommandBase
        {

            public ClearErrors(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.GeoUserApi.ClearErrors(_cmdContext.GeoID);
            }


            /// <summary>
            /// Error is listed here and in Stop's set, but in no other command's mode set.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Inactive,
                OperatingMode.Normal,
                OperatingMode.Buffered,
                OperatingMode.Error
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Inactive,
                OperatingState.Enabled,
                OperatingState.EnabledRunning,
                OperatingState.EnabledError,
                OperatingState.Suspended,
                OperatingState.Disabled,
                OperatingState.DisabledError
            };
        }

        /// <summary>
        /// Plans a linear move, or a sequence of linear moves, from data items, then runs it
        /// through the shared executor.
        /// </summary>
        private class MoveLinear : GeoCommandBase
        {
            private readonly CommandSequenceExecutor _executor;

            public MoveLinear(CommandContext cmdContext, CommandSequenceExecutor executor) : base(cmdContext, opModes, opStates)
            {
                _executor = executor;
            }

            /// <summary>
            /// Every value is read from the data items once, on the calling thread, before the
            /// script starts. Each lambda captures its own copies, so editing point A, point B or
            /// the deltas while an endless loop runs does not change that loop. Exceptions thrown
            /// here propagate to the caller, and the running script is left untouched.
            /// </summary>
            public override void Execute(object parameter)
            {
                // A null parameter, or one that is not a GeoMoveCommandOption, falls back to
                // Standard.
                var option = GeoMoveCommandOption.Standard;
                if (parameter is GeoMoveCommandOption command)
                    option = command;

                // The int item is cast straight to the enum. Any value that is not Absolute or
                // Relative reaches the NotImplementedException below.
                var positioningMode = (GeoPositioningMode)_cmdContext.GetUpdateItem<IJetNumericDataItem<int>>(POS_MODE).Value;
                switch (positioningMode)
                {
                    case GeoPositioningMode.Absolute:
                    {
                        var positionA_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_X).Value;
                        var positionA_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_Y).Value;
                        var positionA_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_Z).Value;
                        var orientationA_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(ORI_A_U).Value;

                        var positionB_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_X).Value;
                        var positionB_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_Y).Value;
                        var positionB_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_Z).Value;
                        var orientationB_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(ORI_B_U).Value;

                        // The waiting time is passed to AddWaitingTime only in the endless-loop
                        // case. DelayAction turns a negative value into zero.
                        var waitTime = _cmdContext.GetUpdateItem<IJetNumericDataItem<int>>(WAIT_TIME).Value;

                        // A 2D kinematic type forces the Z of both points to 0.0, whatever the
                        // items hold.
                        if (_cmdContext.KinematicType.Is2D)
                        {
                            positionA_Z = 0.0;
                            positionB_Z = 0.0;
                        }

                        // These lambdas only prepare the calls. MoveToPosition runs later, on the
                        // script's task, when MotionAction executes it.
                        var moveToA = new Action(() => MoveToPosition(positioningMode, positionA_X, positionA_Y, positionA_Z, orientationA_U));
                        var moveToB = new Action(() => MoveToPosition(positioningMode, positionB_X, positionB_Y, positionB_Z, orientationB_U));

                        switch (option)
                        {
                            // Standard ignores points A and B. It moves to a target read from five
                            // separate items, and it uses the positioning mode read from the first
                            // of them, not the POS_MODE item.
                            case GeoMoveCommandOption.Standard:
                            {
                                var posMode = (GeoPositioningMode)_cmdContext.GetUpdateItem<IJetNumericDataItem<int>>("MC030501").Value;
                                var targetPosition_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC030507").Value;
                                var targetPosition_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC030508").Value;
                                var targetPosition_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC030509").Value;
                                var targetOrientation_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC030510").Value;
                                var moveTo = new Action(() => MoveToPosition(posMode, targetPosition_X, targetPosition_Y, targetPosition_Z, targetOrientation_U));

                                // Passing true makes the script run its action list once. Handing
                                // the script to the executor first cancels any script still
                                // running and sends a stop call, and only then starts this one.
                                var scriptS = new MotionScript(_cmdContext, true);
                                scriptS.AddMotionAction(moveTo);
                                _executor.Execute(scriptS);
                                break;
                            }

                            case GeoMoveCommandOption.PositionA:
                            {
                                var scriptA = new MotionScript(_cmdContext, true);
                                scriptA.AddMotionAction(moveToA);
                                _executor.Execute(scriptA);
                                break;
                            }

                            case GeoMoveCommandOption.PositionB:
                            {
                                var scriptB = new MotionScript(_cmdContext, true);
                                scriptB.AddMotionAction(moveToB);
                                _executor.Execute(scriptB);
                                break;
                            }

                            // Passing false makes the script repeat A, wait, B, wait until it is
                            // cancelled or an action throws. For example, with a wait of 500 the
                            // loop is: move to A, pause 500 ms, move to B, pause 500 ms, and
                            // again.
                            case GeoMoveCommandOption.EndlessLoop:
                            {
                                var scriptAB = new MotionScript(_cmdContext, false);
                                scriptAB.AddMotionAction(moveToA);
                                scriptAB.AddWaitingTime(waitTime);
                                scriptAB.AddMotionAction(moveToB);
                                scriptAB.AddWaitingTime(waitTime);
                                _executor.Execute(scriptAB);
                                break;
                            }

                            // This is reached only for an option value outside the four named
                            // ones.
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    }

                    // In relative mode, A and B are offsets of equal size and opposite sign, taken
                    // from the delta items. The positioning mode passed to the move stays
                    // Relative.
                    case GeoPositioningMode.Relative:
                    {
                        var delta_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_X).Value;
                        var delta_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_Y).Value;
                        var delta_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_Z).Value;
                        var delta_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_U).Value;

                        if (_cmdContext.KinematicType.Is2D)
                        {
                            delta_Z = 0.0;
                        }

                        // Example: with Delta_X = 10, PositionA moves X by −10 and PositionB moves
                        // X by +10. In 2D, Z is 0 both ways.
                        var moveToA = new Action(() => MoveToPosition(positioningMode, -delta_X, -delta_Y, -delta_Z, -delta_U));
                        var moveToB = new Action(() => MoveToPosition(positioningMode, delta_X, delta_Y, delta_Z, delta_U));

                        switch (option)
                        {
                            case GeoMoveCommandOption.Standard:
                            {
                                var posMode = (GeoPositioningMode)_cmdContext.GetUpdateItem<IJetNumericDataItem<int>>("MC030501").Value;
                                var targetPosition_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC030507").Value;
                                var targetPosition_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC030508").Value;
                                var targetPosition_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC030509").Value;
                                var targetOrientation_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC030510").Value;
                                var moveTo = new Action(() => MoveToPosition(posMode, targetPosition_X, targetPosition_Y, targetPosition_Z, targetOrientation_U));

                                var scriptS = new MotionScript(_cmdContext, true);
                                scriptS.AddMotionAction(moveTo);
                                _executor.Execute(scriptS);
                                break;
                            }

                            case GeoMoveCommandOption.PositionA:
                            {
                                var scriptA = new MotionScript(_cmdContext, true);
                                scriptA.AddMotionAction(moveToA);
                                _executor.Execute(scriptA);
                                break;
                            }

                            case GeoMoveCommandOption.PositionB:
                            {
                                var scriptB = new MotionScript(_cmdContext, true);
                                scriptB.AddMotionAction(moveToB);
                                _executor.Execute(scriptB);
                                break;
                            }

                            // This throws on the calling thread before any script is built, so a
                            // script that is already running keeps going.
                            case GeoMoveCommandOption.EndlessLoop:
                                throw new NotSupportedException("Endless movement not supported for positioning mode 'relative'.");

                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    }

                    // This is reached when the positioning-mode item holds a value other than
                    // Absolute or Relative.
                    default:
                        throw new NotImplementedException();
                }
            }

            /// <summary>
            /// Builds the linear-move parameter block and sends it for this geo ID. Only the
            /// positioning mode, the block-end condition and X, Y, Z and U come from the caller.
            /// Every other field is set to its type's MaxValue.
            /// </summary>
            private void MoveToPosition(GeoPositioningMode posMode, double targetX, double targetY, double targetZ, double targetU)
            {
                // BlockEndCondition is set to InPosState for every linear move this command sends.
                var moveParam = new GeoMoveLinearParam()
                {
                    PositioningMode = posMode,
                    BlockEndCondition = GeoPathBlockEnd.InPosState,

                    Speed = double.MaxValue,
                    SmoothingDistance = double.MaxValue,
                    Delay = int.MaxValue,
                    TargetWindow = double.MaxValue,

                    TargetPositionX = targetX,
                    TargetPositionY = targetY,
                    TargetPositionZ = targetZ,
                    TargetOrientationU = targetU,
                    TargetOrientationV = double.MaxValue,
                    TargetOrientationW = double.MaxValue
                };
                // This call runs on the script's task. It returns once the command is sent, and
                // the calling MotionAction then polls the operating state to tell when the move is
                // over.
                _cmdContext.GeoUserApi.MoveLinear(_cmdContext.GeoID, moveParam);
            }


            /// <summary>
            /// Moves are allowed in the Normal or Buffered mode, while the group is Enabled,
            /// EnabledRunning or Suspended.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
                OperatingMode.Buffered
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Enabled,
                OperatingState.EnabledRunning,
                OperatingState.Suspended
            };

            private static readonly IEnumerable<Action> emptyList = new List<Action>();
        }

        /// <summary>
        /// Works the same way as MoveLinear, but sends point-to-point moves that carry a speed. The
        /// speed is read once and applied to every move in the script.
        /// </summary>
        private class MovePtp : GeoCommandBase
        {
            private readonly CommandSequenceExecutor _executor;

            public MovePtp(CommandContext cmdContext, CommandSequenceExecutor executor) : base(cmdContext, opModes, opStates)
            {
                _executor = executor;
            }

            /// <summary>
            /// Option handling, 2D Z zeroing, the A/B sign rule and the executor hand-off all match
            /// MoveLinear. Only the item IDs used for Standard and the extra speed argument differ.
            /// </summary>
            public override void Execute(object parameter)
            {
                var option = GeoMoveCommandOption.Standard;
                if (parameter is GeoMoveCommandOption command)
                    option = command;

                var positioningMode = (GeoPositioningMode)_cmdContext.GetUpdateItem<IJetNumericDataItem<int>>(POS_MODE).Value;
                // The speed is read before the mode switch, so it applies to every option,
                // Standard included.
                var speed = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031203").Value;

                switch (positioningMode)
                {
                    case GeoPositioningMode.Absolute:
                        {
                            var positionA_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_X).Value;
                            var positionA_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_Y).Value;
                            var positionA_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_Z).Value;
                            var orientationA_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(ORI_A_U).Value;

                            var positionB_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_X).Value;
                            var positionB_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_Y).Value;
                            var positionB_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_Z).Value;
                            var orientationB_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(ORI_B_U).Value;

                            var waitTime = _cmdContext.GetUpdateItem<IJetNumericDataItem<int>>(WAIT_TIME).Value;

                            if (_cmdContext.KinematicType.Is2D)
                            {
                                positionA_Z = 0.0;
                                positionB_Z = 0.0;
                            }

                            var moveToA = new Action(() => MoveToPosition(positioningMode, positionA_X, positionA_Y, positionA_Z, orientationA_U, speed));
                            var moveToB = new Action(() => MoveToPosition(positioningMode, positionB_X, positionB_Y, positionB_Z, orientationB_U, speed));

                            switch (option)
                            {
                                case GeoMoveCommandOption.Standard:
                                    {
                                        // Standard reads its own five target items, separate from
                                        // those MoveLinear uses, and takes its positioning mode
                                        // from the first of them.
                                        var posMode = (GeoPositioningMode)_cmdContext.GetUpdateItem<IJetNumericDataItem<int>>("MC031201").Value;
                                        var targetPosition_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031207").Value;
                                        var targetPosition_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031208").Value;
                                        var targetPosition_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031209").Value;
                                        var targetOrientation_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031210").Value;
                                        var moveTo = new Action(() => MoveToPosition(posMode, targetPosition_X, targetPosition_Y, targetPosition_Z, targetOrientation_U, speed));

                                        var scriptS = new MotionScript(_cmdContext, true);
                                        scriptS.AddMotionAction(moveTo);
                                        _executor.Execute(scriptS);
                                        break;
                                    }

                                case GeoMoveCommandOption.PositionA:
                                    {
                                        var scriptA = new MotionScript(_cmdContext, true);
                                        scriptA.AddMotionAction(moveToA);
                                        _executor.Execute(scriptA);
                                        break;
                                    }

                                case GeoMoveCommandOption.PositionB:
                                    {
                                        var scriptB = new MotionScript(_cmdContext, true);
                                        scriptB.AddMotionAction(moveToB);
                                        _executor.Execute(scriptB);
                                        break;
                                    }

                                // A script built with false repeats the PTP moves to A and B, with
                                // the configured pause after each, until it is cancelled.
                                case GeoMoveCommandOption.EndlessLoop:
                                    {
                                        var scriptAB = new MotionScript(_cmdContext, false);
                                        scriptAB.AddMotionAction(moveToA);
                                        scriptAB.AddWaitingTime(waitTime);
                                        scriptAB.AddMotionAction(moveToB);
                                        scriptAB.AddWaitingTime(waitTime);
                                        _executor.Execute(scriptAB);
                                        break;
                                    }

                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            break;
                        }

                    // The relative branch mirrors MoveLinear: PositionA uses the negated deltas,
                    // PositionB the deltas as read.
                    case GeoPositioningMode.Relative:
                        {
                            var delta_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_X).Value;
                            var delta_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_Y).Value;
                            var delta_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_Z).Value;
                            var delta_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_U).Value;

                            if (_cmdContext.KinematicType.Is2D)
                            {
                                delta_Z = 0.0;
                            }

                            var moveToA = new Action(() => MoveToPosition(positioningMode, -delta_X, -delta_Y, -delta_Z, -delta_U, speed));
                            var moveToB = new Action(() => MoveToPosition(positioningMode, delta_X, delta_Y, delta_Z, delta_U, speed));

                            switch (option)
                            {
                                case GeoMoveCommandOption.Standard:
                                    {
                                        var posMode = (GeoPositioningMode)_cmdContext.GetUpdateItem<IJetNumericDataItem<int>>("MC031201").Value;
                                        var targetPosition_X = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031207").Value;
                                        var targetPosition_Y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031208").Value;
                                        var targetPosition_Z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031209").Value;
                                        var targetOrientation_U = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC031210").Value;
                                        var moveTo = new Action(() => MoveToPosition(posMode, targetPosition_X, targetPosition_Y, targetPosition_Z, targetOrientation_U, speed));

                                        var scriptS = new MotionScript(_cmdContext, true);
                                        scriptS.AddMotionAction(moveTo);
                                        _executor.Execute(scriptS);
                                        break;
                                    }

                                case GeoMoveCommandOption.PositionA:
                                    {
                                        var scriptA = new MotionScript(_cmdContext, true);
                                        scriptA.AddMotionAction(moveToA);
                                        _executor.Execute(scriptA);
                                        break;
                                    }

                                case GeoMoveCommandOption.PositionB:
                                    {
                                        var scriptB = new MotionScript(_cmdContext, true);
                                        scriptB.AddMotionAction(moveToB);
                                        _executor.Execute(scriptB);
                                        break;
                                    }

                                case GeoMoveCommandOption.EndlessLoop:
                                    // The endless loop is refused for relative mode on the calling
                                    // thread, before any script is built.
                                    throw new NotSupportedException("Endless movement not supported for positioning mode 'relative'.");

                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            break;
                        }

                    default:
                        throw new NotImplementedException();
                }
            }

            /// <summary>
            /// Fills the PTP parameter block from the arguments and sends it for this geo ID.
            /// Spare1, Delay, TargetWindow and orientations V and W get their type's MaxValue.
            /// </summary>
            private void MoveToPosition(GeoPositioningMode posMode, double targetX, double targetY, double targetZ, double targetU, double speed)
            {
                // BlockEndCondition is set to InPosState for every PTP move this command sends.
                var moveParam = new GeoMovePtpParam()
                {
                    PositioningMode = posMode,
                    BlockEndCondition = GeoMovePtpBlockEnd.InPosState,

                    Speed = speed,
                    Spare1 = int.MaxValue,
                    Delay = int.MaxValue,
                    TargetWindow = double.MaxValue,

                    TargetPositionX = targetX,
                    TargetPositionY = targetY,
                    TargetPositionZ = targetZ,
                    TargetOrientationU = targetU,
                    TargetOrientationV = double.MaxValue,
                    TargetOrientationW = double.MaxValue
                };
                _cmdContext.GeoUserApi.MovePtp(_cmdContext.GeoID, moveParam);
            }

            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
                OperatingMode.Buffered
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Enabled,
                OperatingState.EnabledRunning,
                OperatingState.Suspended
            };

            private static readonly IEnumerable<Action> emptyList = new List<Action>();
        }

        /// <summary>
        /// Stops the geo group, and first cancels any script the move commands started.
        /// </summary>
        private class Stop : GeoCommandBase
        {

            /// <summary>
            /// There is one subscriber, added in the owner's constructor, which asks the shared
            /// executor to cancel its script.
            /// </summary>
            public event EventHandler StopRequested;

            public Stop(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            /// <summary>
            /// The order matters. Cancelling first makes the script quit its polling or pause, and
            /// it cannot start its next action after the stop has been sent. Execute blocks until
            /// the script ends or about 1.5 s pass, and only then sends the stop call.
            /// </summary>
            public override void Execute(object parameter)
            {
                StopRequested?.Invoke(this, EventArgs.Empty);
                _cmdContext.GeoUserApi.Stop(_cmdContext.GeoID);
            }


            /// <summary>
            /// Stop is allowed in Error mode. Its state set includes the Disabled and DisabledError
            /// states but not Suspended.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
                OperatingMode.Buffered,
                OperatingMode.Error
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Disabled,
                OperatingState.DisabledError,
                OperatingState.Enabled,
                OperatingState.EnabledRunning
            };
        }

        /// <summary>
        /// Copies the four values read from the items with IDs MC039221 to MC039224 into the point
        /// A items, so later absolute moves to A use them.
        /// </summary>
        private class TeachPositionA : GeoCommandBase
        {
            public TeachPositionA(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            /// <summary>
            /// All four values are read before any is written, so the four writes use values read
            /// in the same pass.
            /// </summary>
            public override void Execute(object parameter)
            {
                var x = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC039221").Value;
                var y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC039222").Value;
                var z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC039223").Value;
                var u = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC039224").Value;

                // The item objects themselves are fetched so that their Value can be assigned. The
                // shown code writes them back only through these assignments.
                var jetItemX = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_X);
                var jetItemY = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_Y);
                var jetItemZ = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_Z);
                var jetItemU = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(ORI_A_U);

                // Z is copied as read, even for 2D kinematics. The move commands zero it later,
                // when they plan the move.
                jetItemX.Value = x;
                jetItemY.Value = y;
                jetItemZ.Value = z;
                jetItemU.Value = u;
            }
            

            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
                OperatingMode.Buffered
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.Suspended
            };
        }

        /// <summary>
        /// Same as TeachPositionA, but it writes the values into point B.
        /// </summary>
        private class TeachPositionB : GeoCommandBase
        {
            public TeachPositionB(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            /// <summary>
            /// Reads the same four source items as TeachPositionA, so teaching A and then B at one
            /// pose gives both points the same values.
            /// </summary>
            public override void Execute(object parameter)
            {
                var x = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC039221").Value;
                var y = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC039222").Value;
                var z = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC039223").Value;
                var u = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC039224").Value;

                var jetItemX = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_X);
                var jetItemY = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_Y);
                var jetItemZ = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_Z);
                var jetItemU = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>(ORI_B_U);

                jetItemX.Value = x;
                jetItemY.Value = y;
                jetItemZ.Value = z;
                jetItemU.Value = u;
            }


            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
                OperatingMode.Buffered
            };

            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.Suspended
            };
        }



        /// <summary>
        /// Keeps at most one current script for both move commands. Starting a new script first
        /// ends the old one.
        /// </summary>
        private class CommandSequenceExecutor
        {
            private readonly CommandContext _cmdContext;

            /// <summary>
            /// This is null until the first Execute. After that it keeps the last script, even when
            /// that script has finished, so IsRunning and IsEndlessMode ask the script itself.
            /// </summary>
            private MotionScript _script;

            public CommandSequenceExecutor(CommandContext cmdContext)
            {
                _cmdContext = cmdContext;
                _script = null;
            }

            /// <summary>
            /// Both flags are false before any script has been started.
            /// </summary>
            public bool IsRunning => _script != null && _script.IsRunning;
            public bool IsEndlessMode => _script != null && _script.IsEndlessMode;
            /// <summary>
            /// This does nothing when no script has been started yet. Otherwise it blocks while the
            /// script winds down, for up to about 1.5 s.
            /// </summary>
            public void RequestCancel() => _script?.CancelExecution();

            /// <summary>
            /// Starts a new script. If the current one is still running, it cancels it, waits up to
            /// about 1.5 s, and then sends a stop call for the geo ID. Only after that does the new
            /// script start.
            /// </summary>
            public void Execute(MotionScript script)
            {
                if (_script != null && _script.IsRunning)
                {
                    _script.CancelExecution();
                    _cmdContext.GeoUserApi.Stop(_cmdContext.GeoID);
                }

                // The new script replaces the reference before it starts, so cancel requests made
                // from now on reach this script.
                _script = script;
                _script.RunAsync();
            }
        }

        /// <summary>
        /// This is the narrow view a script gives its actions: the latest mode and state read from
        /// the controller, the cancel flag, and a way to refresh the two values.
        /// </summary>
        private interface IScriptContext
        {
            int McxOperatingMode { get; }
            int McxOperatingState { get; }
            bool IsStopRequested { get; }

            void UpdateStates();
        }

        /// <summary>
        /// An ordered list of move actions and pauses, run on one thread-pool task. With
        /// executeOnce false the list repeats until it is cancelled or an action throws.
        /// </summary>
        private class MotionScript : IScriptContext
        {
            /// <summary>
            /// Runs on the caller's thread and fetches the operating-mode and operating-state items
            /// that the actions will poll. The cancel flag starts false and no task exists yet.
            /// </summary>
            public MotionScript(CommandContext cmdContext, bool executeOnce)
            {
                _cmdContext = cmdContext;
                _operatingMode = cmdContext.GetUpdateItem<IJetNumericDataItem<int>>("MC039002");
                _operatingState = cmdContext.GetUpdateItem<IJetNumericDataItem<int>>("MC039003");
                _actualPosition = cmdContext.GetUpdateItem<IJetDataItem<Position3D>>("MC039305");

                _executeOnce = executeOnce;
                _task = null;
                _cancelRequested = false;
            }

            /// <summary>
            /// These return the value the item held when it was last refreshed. Actions call
            /// UpdateStates before they read them.
            /// </summary>
            public int McxOperatingMode => _operatingMode.Value;
            public int McxOperatingState => _operatingState.Value;
            public bool IsStopRequested => _cancelRequested;
            /// <summary>
            /// Refreshes the mode and the state, in that order, and is called before each read loop
            /// in MotionAction.
            /// </summary>
            public void UpdateStates()
            {
                _operatingMode.Refresh();
                _operatingState.Refresh();
            }

            /// <summary>
            /// Actions run in the order they are added. Adding must finish before RunAsync is
            /// called, since Run walks the list on another thread.
            /// </summary>
            public void AddMotionAction(Action action)
            {
                var motionAction = new MotionAction(action, this);
                actionList.Add(motionAction);
            }

            /// <summary>
            /// Each pause checks the cancel flag every 100 ms, so a stop can cut it short.
            /// </summary>
            public void AddWaitingTime(int millis)
            {
                var delayAction = new DelayAction(millis, this);
                actionList.Add(delayAction);
            }

            /// <summary>
            /// Returns at once. IsRunning turns true as soon as the task is assigned, even while
            /// the task is still waiting on the thread pool.
            /// </summary>
            public void RunAsync()
            {
                _task = Task.Run(Run);
            }

            /// <summary>
            /// Walks the list once, or repeats it while executeOnce is false. The cancel flag is
            /// checked before each action, and every exception ends the run, cancellations
            /// included. All exceptions are caught here, so the task always completes normally, and
            /// _task is then cleared.
            /// </summary>
            private void Run()
            {
                try
                {
                    do
                    {
                        foreach (var scriptAction in actionList)
                        {
                            // The check between actions lets a cancel take effect before the next
                            // move is sent, even when the previous action returned without
                            // polling.
                            if (_cancelRequested)
                                throw new OperationCanceledException("");

                            scriptAction.Execute();
                        }
                    } while (!_executeOnce);
                }
                catch (Exception)
                {
                }
                // Clearing the task makes IsRunning false, which ends the wait loop in
                // CancelExecution.
                _task = null;
            }

            /// <summary>
            /// True from the moment the task is started until it completes; a task that is still
            /// queued on the thread pool counts as running.
            /// </summary>
            public bool IsRunning => _task != null && !_task.IsCompleted;
            /// <summary>
            /// This matches the flag passed to the constructor: false there means endless here.
            /// </summary>
            public bool IsEndlessMode => !_executeOnce;

            /// <summary>
            /// Sets the flag and then blocks the caller, checking IsRunning every 100 ms for at
            /// most 15 checks, which is about 1.5 s. It returns early once the run has ended. The
            /// flag is never reset, so a cancelled script will not start again, and the executor
            /// takes a new script for each move.
            /// </summary>
            public void CancelExecution()
            {
                _cancelRequested = true;

                // give the script 1.5sec to ackknowledge
                for (var index = 15; index > 0; index--)
                {
                    if (!IsRunning)
                        break;

                    Thread.Sleep(100);
                }
            }

            /// <summary>
            /// The base for the steps a script runs. Each step is given the script as its
            /// IScriptContext, and Execute either returns when the step is done or throws to end
            /// the run.
            /// </summary>
            abstract class ScriptAction
            {
                protected ScriptAction(IScriptContext scriptContext)
                {
                    _scriptContext = scriptContext;
                }
                protected readonly IScriptContext _scriptContext;

                public abstract void Execute();
            }

            /// <summary>
            /// Sends one move and waits for it to finish by polling the controller state.
            /// </summary>
            class MotionAction : ScriptAction
            {
                private readonly Action _motionAction;
                public MotionAction(Action motionAction, IScriptContext scriptContext) : base(scriptContext)
                {
                    _motionAction = motionAction;
                }

                /// <summary>
                /// Sends the move, refreshes the mode and state, then polls every 100 ms while the
                /// state is EnabledRunning. If the refreshed state is something else, the loop is
                /// skipped and the final check decides the outcome.
                /// </summary>
                public override void Execute()
                {
                    _motionAction();
                    _scriptContext.UpdateStates();

                    // While the group runs, Error mode or a cancel request throws
                    // OperationCanceledException. That ends the whole script through the catch in
                    // Run.
                    while (_scriptContext.McxOperatingState == (int)OperatingState.EnabledRunning)
                    {
                        if (_scriptContext.McxOperatingMode == (int)OperatingMode.Error)
                            throw new OperationCanceledException("MotionAction canceled due to OperatingMode = ERROR");

                        if (_scriptContext.IsStopRequested)
                            throw new OperationCanceledException("MotionAction canceled due to stop request");

                        Thread.Sleep(100);
                        _scriptContext.UpdateStates();
                    }

                    // The move counts as done only when the group has returned to Enabled. Any
                    // other end state throws and stops the script, including in endless mode.
                    if (_scriptContext.McxOperatingState != (int)OperatingState.Enabled)
                        throw new InvalidOperationException("MotionAction aborted to Motion Control error");
                }
            }

            /// <summary>
            /// Pauses a script in 100 ms steps and checks the cancel flag before each step.
            /// </summary>
            class DelayAction : ScriptAction
            {
                private static readonly int PAUSE = 100;

                private readonly int _waitingTime;
                private bool _stopRequested;
                public DelayAction(int waitingTime, IScriptContext scriptContext) : base(scriptContext)
                {
                    // A negative waiting time becomes zero, and zero skips the pause entirely.
                    _waitingTime = Math.Max(0, waitingTime);
                }

                /// <summary>
                /// The wait is rounded up to a whole number of 100 ms steps. For example, 250 goes
                /// 250 → 150 → 50 → −50, which makes three sleeps, or about 300 ms.
                /// </summary>
                public override void Execute()
                {
                    var delay = _waitingTime;
                    while (delay > 0)
                    {
                        if (_scriptContext.IsStopRequested)
                            throw new OperationCanceledException("DelayAction canceled due to stop request");

                        delay -= PAUSE;
                        Thread.Sleep(PAUSE);
                    }
                }
            }


            private readonly CommandContext _cmdContext;
            private readonly IJetNumericDataItem<int> _operatingMode;
            private readonly IJetNumericDataItem<int> _operatingState;
            private readonly IJetDataItem<Position3D> _actualPosition;

            /// <summary>
            /// Filled by AddMotionAction and AddWaitingTime, then read by Run on the script's task.
            /// </summary>
            private readonly List<ScriptAction> actionList = new List<ScriptAction>();
            private readonly bool _executeOnce;
            /// <summary>
            /// This is null before RunAsync and again once Run finishes. While it is set and not
            /// completed, IsRunning reports true.
            /// </summary>
            private Task _task;
            /// <summary>
            /// Written by CancelExecution on the caller's thread and read by Run and the actions on
            /// the script's task. Once set, it stays true.
            /// </summary>
            private bool _cancelRequested;

        }

    }
}
