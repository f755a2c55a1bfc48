/*
 * Declares the calls a command context makes on a motion axis: typed reads and writes of
 * AxisParameter values, point-to-point, velocity and halt moves with separate speed and ramp
 * updates, homing and encoder referencing, axis, homing, monitoring, kinematics, slope, reaction
 * and unit configuration, power and error control, motion buffers, and a reversing run between two
 * positions. It extends ICommandContext and also exposes an ISetupDataSource and a read-only
 * IsBusy flag.
 */
using DevExpress.Mvvm;
using Solnolia.Common.Jet32;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel
{
    public interface IMCAxisCommandContext : ICommandContext
    {
        ISetupDataSource DataSource { get; }
        /// <summary>
        /// The struct constraint limits T to value types, so parameters are read and written as
        /// numbers, enums or other structs, never as strings or class objects.
        /// </summary>
        T ReadParameter<T>(AxisParameter axParam) where T : struct;
        void WriteParameter<T>(AxisParameter axParam, T value) where T : struct;
        /// <summary>
        /// Only positioningMode is required; every other argument defaults to double.MaxValue, so
        /// an implementation receives that value when a caller omits it and cannot tell it apart
        /// from an explicit double.MaxValue.
        /// </summary>
        void MovePtp(AxisPositioningMode positioningMode, double targetPosition = double.MaxValue, double speed = double.MaxValue, double acceleration = double.MaxValue, double deceleration = double.MaxValue, double targetWindow = double.MaxValue);
        /// <summary>
        /// Direction is required; speed and ramp arguments share the double.MaxValue default used
        /// by MovePtp.
        /// </summary>
        void MoveVelocity(Direction direction, double targetSpeed = double.MaxValue, double acceleration = double.MaxValue, double deceleration = double.MaxValue);
        void MoveHalt(AxisHaltMode haltMode, double deceleration = double.MaxValue);
        /// <summary>
        /// Speed, acceleration and deceleration can each be passed alone through this call and the
        /// next two, each defaulting to double.MaxValue.
        /// </summary>
        void MoveSpeed(double speed = double.MaxValue);
        void MoveAcceleration(double acceleration = double.MaxValue);
        void MoveDeceleration(double deceleration = double.MaxValue);
        void MoveHome();
        void SetHome(double referencePosition);
        void SetAbsEncoderReference(double value);
        void SetReferenceShift(double value);
        void ClearAbsEncoderReferenceStatus();
        void AbsEncOverflow(AbsEncOverflowHandlerOption option);
        /// <summary>
        /// Enum arguments default to int.MaxValue cast to the enum type, which C# accepts even when
        /// no member has that value; doubles default to double.MaxValue.
        /// </summary>
        void ConfigAxis(Mode invertDirection = (Mode)int.MaxValue, double linRot = double.MaxValue, double gearMotor = double.MaxValue, double gearLoad = double.MaxValue, double posUpper = double.MaxValue, double posLower = double.MaxValue, double maxSpeed = double.MaxValue, double maxAcceleration = double.MaxValue, double maxJerk = double.MaxValue);
        /// <summary>
        /// The first two enum arguments default to their Wildcard members instead of a cast
        /// int.MaxValue, while direction and the doubles keep the usual defaults.
        /// </summary>
        void ConfigHoming(ReferencingMode referenceMark = ReferencingMode.Wildcard, ReferencingSwitchConfig switchConfig = ReferencingSwitchConfig.Wildcard, Direction direction = (Direction)int.MaxValue, double normalPosition = double.MaxValue, double referenceOffset = double.MaxValue, double speedSwitchSearch = double.MaxValue, double speedReferenceSearch = double.MaxValue, double acceleration = double.MaxValue, double maxDistanceSwitchSearch = double.MaxValue, double maxDistanceReferenceSearch = double.MaxValue, double maxDistanceSwitch = double.MaxValue);
        void ConfigMonitoring(double swLimitSwitchMax = double.MaxValue, double swLimitSwitchMin = double.MaxValue, double trackingErrorLimit = double.MaxValue, ErrorLevel configHWLimitSwitch = (ErrorLevel)int.MaxValue, ErrorLevel configSWLimitSwitch = (ErrorLevel)int.MaxValue, ErrorLevel configTrackingError = (ErrorLevel)int.MaxValue, double gantryWindow = double.MaxValue, ErrorLevel configGantryWindow = (ErrorLevel)int.MaxValue);
        void ConfigKinematics(double offset = double.MaxValue, Mode invertDirection = (Mode)int.MaxValue, double parameter1 = double.MaxValue, double parameter2 = double.MaxValue);
        void ConfigSlope(RampCombiType type = (RampCombiType)int.MaxValue, RampTypeSpeedUnit speedUnit = (RampTypeSpeedUnit)int.MaxValue, double speed = double.MaxValue, RampTypeAccelerationUnit accelerationUnit = (RampTypeAccelerationUnit)int.MaxValue, double acceleration = double.MaxValue, double deceleration = double.MaxValue);
        void DefineOptions(ReactionEnable reactionEnable = (ReactionEnable)int.MaxValue, ReactionDisable reactionDisable = (ReactionDisable)int.MaxValue, ReactionStopSuspend reactionStopSuspend = (ReactionStopSuspend)int.MaxValue, ReactionErrorDisable reactionErrorDisable = (ReactionErrorDisable)int.MaxValue, ReactionErrorStopSuspend reactionErrorStopSuspend = (ReactionErrorStopSuspend)int.MaxValue, ReactionUserInactive reactionUserInactive = (ReactionUserInactive)int.MaxValue, ReactionAbsoluteModuloAutomatic reactionAbsModuloAuto = (ReactionAbsoluteModuloAutomatic)int.MaxValue, ReactionStopRamp reactionStopRamp = (ReactionStopRamp)int.MaxValue);
        void SetUserInactive(bool inactive);
        void PowerEnable();
        void PowerDisable();
        void ErrorDisable();
        void ClearErrors();
        /// <summary>
        /// Of the buffer calls, only BufferCreate takes a BufferType; delete and clear take no
        /// arguments.
        /// </summary>
        void BufferCreate(BufferType bufferType);
        void BufferDelete();
        void BufferClear();
        void BufferWait(int time);
        void DefineUnits(LinearPositionUnit linearPositionUnit = (LinearPositionUnit)int.MaxValue, LinearSpeedUnit linearSpeedUnit = (LinearSpeedUnit)int.MaxValue, LinearAccelerationUnit linearAccelerationUnit = (LinearAccelerationUnit)int.MaxValue, LinearJerkUnit linearJerkUnit = (LinearJerkUnit)int.MaxValue, RotatoryPositionUnit rotatoryPositionUnit = (RotatoryPositionUnit)int.MaxValue, RotatorySpeedUnit rotatorySpeedUnit = (RotatorySpeedUnit)int.MaxValue, RotatoryAccelerationUnit rotatoryAccelerationUnit = (RotatoryAccelerationUnit)int.MaxValue, RotatoryJerkUnit rotatoryJerkUnit = (RotatoryJerkUnit)int.MaxValue);
        /// <summary>
        /// Every argument is required: two positions, an integer wait time and a flag choosing
        /// one-directional travel; StopReversing takes no arguments.
        /// </summary>
        void StartReversing(AxisPositioningMode positioningMode, double position1, double position2, int reversingWaitTime, bool isUniDirectional);
        void StopReversing();

        bool IsBusy { get; }
    }
}
