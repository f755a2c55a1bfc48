/*
 * Builds eight WPF commands for one member of a techno object, each turning a button press into a
 * single point-to-point, velocity, halt, couple or decouple call. Every command shares one
 * CommandContext, which holds the techno and member IDs, the external-control flag, the modulo
 * type and one communication channel used by both the axis and techno APIs. The commands derive
 * from a base that adds two gates to the inherited executability check: a non-null context and no
 * external control. Each command class passes its own operating-mode and operating-state sets to
 * that base, and some add direction or sync-state checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Input;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel.McxTechno
{
    /// <summary>
    /// Owns the context and the command instances for one member. A view binds to the eight
    /// ICommand properties.
    /// </summary>
    internal class McxTechnoMemberCommands
    {
        /// <summary>
        /// The single context shared by all eight commands, so they all address the same techno and
        /// member over one connection.
        /// </summary>
        private readonly CommandContext _cmdContext;

        /// <summary>
        /// The context must exist before the commands are created, because each command constructor
        /// reads from it; forward and backward variants differ only in their direction flag.
        /// </summary>
        internal McxTechnoMemberCommands(int technoID, int memberID, bool isExternallyControlled, AxisModuloType moduloType, McxConnection mcxConnection, IItemProvider itemProvider) {
            _cmdContext = new CommandContext(technoID, memberID, isExternallyControlled, moduloType, mcxConnection, itemProvider);

            CmdMovePtp = new MovePtp(_cmdContext);
            CmdMovePtpStepForward = new MoveStep(_cmdContext, true);
            CmdMovePtpStepBackward = new MoveStep(_cmdContext, false);
            CmdMovePtpEndlessForward = new MoveEndless(_cmdContext, true);
            CmdMovePtpEndlessBackward = new MoveEndless(_cmdContext, false);
            CmdMoveHalt = new MoveHalt(_cmdContext);
            CmdCouplingCouple = new CouplingCouple(_cmdContext);
            CmdCouplingDecouple = new CouplingDecouple(_cmdContext);
        }

        public ICommand CmdMovePtp { get; }
        public ICommand CmdMovePtpStepForward { get; }
        public ICommand CmdMovePtpStepBackward { get; }
        public ICommand CmdMovePtpEndlessForward { get; }
        public ICommand CmdMovePtpEndlessBackward { get; }
        public ICommand CmdMoveHalt { get; }
        public ICommand CmdCouplingCouple { get; }
        public ICommand CmdCouplingDecouple { get; }

        #region Definition of command context
        /// <summary>
        /// Bundles the IDs, flags and API objects the commands need. It also implements
        /// IItemProvider by forwarding to the given provider, so the same object can be handed to
        /// the base command as its item source.
        /// </summary>
        private class CommandContext : IItemProvider
        {
            private readonly IItemProvider _itemProvider;

            public CommandContext(int technoID, int memberID, bool isExternallyControlled, AxisModuloType moduloType, McxConnection mcxConnection, IItemProvider itemProvider)
            {
                TechnoID = technoID;
                MemberID = memberID;

                IsExternallyControlled = isExternallyControlled;
                ModuloType = moduloType;

                // One communication object is built here and shared by both API wrappers, so axis
                // parameter reads and techno motion calls go over the same link.
                var communication = new McxCommunication(mcxConnection);
                AxisUserApi = new McxAxisUserApi(communication);
                TechnoUserApi = new McxTechnoUserApi(communication);

                _itemProvider = itemProvider;
            }

            public int TechnoID { get; }
            public int MemberID { get; }
            public bool IsExternallyControlled { get; }
            public AxisModuloType ModuloType { get; }

            public McxAxisUserApi AxisUserApi { get; }
            public McxTechnoUserApi TechnoUserApi { get; }

            /// <summary>
            /// Pure pass-throughs; the context adds no caching or filtering over the wrapped
            /// provider.
            /// </summary>
            public IMcxInfo McxInfo => _itemProvider.McxInfo;
            public V GetUpdateItem<V>(string jetID) where V : IJetDataItemBase => _itemProvider.GetUpdateItem<V>(jetID);
        }
        #endregion

        #region Definition of TechnoMemberCommandBase
        /// <summary>
        /// Adds the context-based executability gates and exposes the inherited _canExecute flag as
        /// a bindable property.
        /// </summary>
        private abstract class TechnoMemberCommandBase : McxCommandBase, INotifyPropertyChanged
        {
            protected readonly CommandContext _cmdContext;

            /// <summary>
            /// Read-only mirror of the base flag; it is kept current through the CanExecuteChanged
            /// subscription in the constructor.
            /// </summary>
            public bool ExecuteCanable => _canExecute;

            /// <summary>
            /// The per-class static mode and state sets can be used in this constructor initializer
            /// because static fields are initialized before any instance constructor runs.
            /// </summary>
            protected TechnoMemberCommandBase(CommandContext cmdContext, HashSet<OperatingMode> opModes, HashSet<OperatingState> opStates) : base(MCObjectClass.Techno, cmdContext, opModes, opStates)
            {
                _cmdContext = cmdContext;

                // Every CanExecuteChanged raise also raises PropertyChanged for ExecuteCanable, so
                // bindings on that property refresh along with the command's enabled state.
                CanExecuteChanged += (s, e) => OnPropertyChanged(nameof(ExecuteCanable));
            }

            /// <summary>
            /// Short-circuit order matters: a null context or external control returns false
            /// without calling the base check. Subclasses that override this still end by calling
            /// it, so these gates always apply.
            /// </summary>
            protected override bool IsExecutable()
            {
                return ((_cmdContext != null) && (!_cmdContext.IsExternallyControlled)) && (base.IsExecutable());
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Seperate definition of each command
        /// <summary>
        /// Absolute move of the member to the target value held in the bound data item.
        /// </summary>
        private class MovePtp : TechnoMemberCommandBase
        {
            public MovePtp(CommandContext cmdContext) : base(cmdContext, opModes, opStates)
            {
                // The data item is fetched once at construction; Execute reads its current Value
                // each time.
                _movePtpTargetPosition = cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC020503");
            }

            public override void Execute(object parameter)
            {
                int technoID = _cmdContext.TechnoID;
                int memberID = _cmdContext.MemberID;

                // Non-modulo axes use AbsNormal with the target unchanged. Only modulo axes switch
                // mode and clamp the target.
                var positioningMode = AxisPositioningMode.AbsNormal;

                double targetPosition = _movePtpTargetPosition.Value;

                // For a modulo axis the target is clamped to the configured range, read fresh on
                // each execute. Example: target 370, lower 0, upper 360 gives 360; target -5 gives
                // 0.
                if (_cmdContext.ModuloType != AxisModuloType.None)
                {
                    positioningMode = AxisPositioningMode.AbsModuloAuto;

                    double posUpper = _cmdContext.AxisUserApi.ReadParameter<double>(memberID, AxisParameter.ConfigAxisPosUpper);
                    double posLower = _cmdContext.AxisUserApi.ReadParameter<double>(memberID, AxisParameter.ConfigAxisPosLower);

                    targetPosition = Math.Min(targetPosition, posUpper);
                    targetPosition = Math.Max(targetPosition, posLower);
                }

                var movePtpParam = new AxisMovePtpParam
                {
                    PositioningMode = positioningMode,
                    TargetPosition = targetPosition,
                    Speed = double.MaxValue,
                    Acceleration = double.MaxValue,
                    Deceleration = double.MaxValue,
                    TargetWindow = double.MaxValue
                };

                _cmdContext.TechnoUserApi.MovePtp(technoID, memberID, movePtpParam);
            }

            /// <summary>
            /// Source of the absolute target position, looked up by its Jet ID.
            /// </summary>
            private readonly IJetNumericDataItem<double> _movePtpTargetPosition;

            /// <summary>
            /// Normal mode only, and only while enabled or enabled-running.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning };
        }
        /// <summary>
        /// Relative move by a step size taken from a data item; the sign comes from the direction
        /// flag.
        /// </summary>
        private class MoveStep : TechnoMemberCommandBase
        {
            public MoveStep(CommandContext cmdContext, bool positiveDirection) : base(cmdContext, opModes, opStates)
            {
                _positiveDirection = positiveDirection;
                _movePtpStep = _cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("VIRT.MCAxis.MovePtpStep");
            }

            /// <summary>
            /// Blocks the direction a unidirectional modulo axis cannot travel. For example,
            /// UniDirectionalPos with the backward instance returns false. A null context falls
            /// back to None here and is then rejected by the base check.
            /// </summary>
            protected override bool IsExecutable()
            {
                var modType = _cmdContext?.ModuloType ?? AxisModuloType.None;

                if ((modType == AxisModuloType.UniDirectionalPos) && (_positiveDirection == false))
                {
                    return false;
                }

                if ((modType == AxisModuloType.UniDirectionalNeg) && (_positiveDirection == true))
                {
                    return false;
                }

                return base.IsExecutable();
            }

            public override void Execute(object parameter)
            {
                double movePtpStepVal = _movePtpStep.Value;
                // Backward negates the configured step. Example: step 2.5 becomes -2.5, and
                // RelActual moves 2.5 units below the actual position.
                if (_positiveDirection == false)
                {
                    movePtpStepVal *= -1;
                }

                int technoID = _cmdContext.TechnoID;
                int memberID = _cmdContext.MemberID;

                var movePtpParam = new AxisMovePtpParam
                {
                    PositioningMode = AxisPositioningMode.RelActual,
                    TargetPosition = movePtpStepVal,
                    Speed = double.MaxValue,
                    Acceleration = double.MaxValue,
                    Deceleration = double.MaxValue,
                    TargetWindow = double.MaxValue
                };

                _cmdContext.TechnoUserApi.MovePtp(technoID, memberID, movePtpParam);

                // After the move is sent, the axis's resulting target position is read and written
                // into its MovePtpTargetPos parameter, in that order.
                double targetPosition = _cmdContext.AxisUserApi.ReadParameter<double>(memberID, AxisParameter.ValueTargetPosition);
                _cmdContext.AxisUserApi.WriteParameter<double>(memberID, AxisParameter.MovePtpTargetPos, targetPosition);
            }

            private readonly bool _positiveDirection;
            private readonly IJetNumericDataItem<double> _movePtpStep;

            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning };
        }
        /// <summary>
        /// Runs the member in one direction without a step size. Modulo axes get a velocity move,
        /// and other axes get an absolute move to the configured end of their range.
        /// </summary>
        private class MoveEndless : TechnoMemberCommandBase
        {
            public MoveEndless(CommandContext cmdContext, bool positiveDirection) : base(cmdContext, opModes, opStates)
            {
                _positiveDirection = positiveDirection;
            }

            /// <summary>
            /// Same unidirectional blocking rule as MoveStep: the direction a unidirectional modulo
            /// axis cannot travel is disabled.
            /// </summary>
            protected override bool IsExecutable()
            {
                var modType = _cmdContext?.ModuloType ?? AxisModuloType.None;

                if ((modType == AxisModuloType.UniDirectionalPos) && (_positiveDirection == false))
                {
                    return false;
                }

                if ((modType == AxisModuloType.UniDirectionalNeg) && (_positiveDirection == true))
                {
                    return false;
                }

                return base.IsExecutable();
            }

            public override void Execute(object parameter)
            {
                int technoID = _cmdContext.TechnoID;
                int memberID = _cmdContext.MemberID;

                // Any modulo type other than None uses a velocity move, because the position wraps
                // and has no end to drive to.
                if (_cmdContext.ModuloType != AxisModuloType.None)
                {
                    var moveVelocityParam = new AxisMoveVelocityParam
                    {
                        Direction = _positiveDirection ? Direction.Positiv : Direction.Negativ,
                        TargetSpeed = double.MaxValue,
                        Acceleration = double.MaxValue,
                        Deceleration = double.MaxValue
                    };

                    _cmdContext.TechnoUserApi.MoveVelocity(technoID, memberID, moveVelocityParam);
                }
                else
                {
                    // A non-modulo axis drives to its configured limit on each execute. Example:
                    // forward with an upper limit of 500 moves absolutely to 500; backward uses
                    // the lower limit instead.
                    var axisParameter = _positiveDirection ? AxisParameter.ConfigAxisPosUpper : AxisParameter.ConfigAxisPosLower;
                    double targetPosition = _cmdContext.AxisUserApi.ReadParameter<double>(memberID, axisParameter);

                    var movePtpParam = new AxisMovePtpParam
                    {
                        PositioningMode = AxisPositioningMode.AbsNormal,
                        TargetPosition = targetPosition,
                        Speed = double.MaxValue,
                        Acceleration = double.MaxValue,
                        Deceleration = double.MaxValue,
                        TargetWindow = double.MaxValue
                    };

                    _cmdContext.TechnoUserApi.MovePtp(technoID, memberID, movePtpParam);
                }
            }

            private readonly bool _positiveDirection;

            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning };
        }
        /// <summary>
        /// Stops the member's motion with the normal halt mode.
        /// </summary>
        private class MoveHalt : TechnoMemberCommandBase
        {
            public MoveHalt(CommandContext cmdContext) : base(cmdContext, opModes, opStates)
            { }

            public override void Execute(object parameter)
            {
                int technoID = _cmdContext.TechnoID;
                int memberID = _cmdContext.MemberID;

                var moveHaltParam = new AxisMoveHaltParam
                {
                    HaltMode = AxisHaltMode.Normal,
                    Deceleration = double.MaxValue
                };

                _cmdContext.TechnoUserApi.MoveHalt(technoID, memberID, moveHaltParam);
            }

            /// <summary>
            /// Wider mode set than the move commands, so halt stays available in Buffered and Error
            /// modes.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Buffered, OperatingMode.Error };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning };
        }
        /// <summary>
        /// Couples the member immediately with the snap mode. It is enabled only while the
        /// sync-state item reads 0.
        /// </summary>
        private class CouplingCouple : TechnoMemberCommandBase
        {
            public CouplingCouple(CommandContext cmdContext) : base(cmdContext, opModes, opStates)
            {
                // Both coupling commands bind to the same sync-state ID, so at most one of them
                // passes its special condition at a time.
                _syncState = this.CreateUpdateDataItem<IJetNumericDataItem<int>>("MC019010");
            }

            /// <summary>
            /// A missing item disables the command. Any value other than 0, including 1, also
            /// disables couple.
            /// </summary>
            protected override bool CheckSpecialConditions()
            {
                return ((_syncState != null) && (_syncState.Value == 0));
            }

            /// <summary>
            /// Only axisId and the couple mode come from context or constants of meaning here; the
            /// remaining fields are filled with MaxValue-based values.
            /// </summary>
            public override void Execute(object parameter)
            {
                int technoID = _cmdContext.TechnoID;
                int memberID = _cmdContext.MemberID;

                var coupleParam = new TechnoCouplingCoupleParam
                {
                    axisId = memberID,
                    coupleMode = TechnoCoupleMode.ImmediateSnap,
                    masterPosition = double.MaxValue,
                    masterDirection = (Direction)int.MaxValue,
                    followerPosition = double.MaxValue
                };

                _cmdContext.TechnoUserApi.CouplingCouple(technoID, coupleParam);
            }

            private readonly IJetNumericDataItem<int> _syncState;

            /// <summary>
            /// Unlike the move commands, coupling also accepts Error mode and the EnabledError and
            /// Suspended states.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Error };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.EnabledError, OperatingState.Suspended };
        }
        /// <summary>
        /// Decouples the member immediately with the stop mode; it mirrors CouplingCouple.
        /// </summary>
        private class CouplingDecouple : TechnoMemberCommandBase
        {
            public CouplingDecouple(CommandContext cmdContext) : base(cmdContext, opModes, opStates)
            {
                _syncState = this.CreateUpdateDataItem<IJetNumericDataItem<int>>("MC019010");
            }

            /// <summary>
            /// Enabled only when the sync-state item reads 1, the value that disables
            /// CouplingCouple; a missing item disables it.
            /// </summary>
            protected override bool CheckSpecialConditions()
            {
                return ((_syncState != null) && (_syncState.Value == 1));
            }

            public override void Execute(object parameter)
            {
                int technoID = _cmdContext.TechnoID;
                int memberID = _cmdContext.MemberID;

                var decoupleParam = new TechnoCouplingDecoupleParam
                {
                    axisId = memberID,
                    decoupleMode = TechnoDecoupleMode.Immediate_Stop,
                    masterPosition = double.MaxValue,
                    deceleration = double.MaxValue
                };

                _cmdContext.TechnoUserApi.CouplingDecouple(technoID, decoupleParam);
            }

            private readonly IJetNumericDataItem<int> _syncState;

            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Error };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.EnabledError, OperatingState.Suspended };
        }
        #endregion
    }
}
