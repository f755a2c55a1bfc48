using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43
{
    /// <summary>
    /// The bases the axis command classes (JM.Axis, MC.Axis) derive from, gathered under one name:
    /// each one is the shared base of this generation (Commands43, Commands43.MC) unchanged.
    /// </summary>
    internal static class MotionAxis
    {
        /// <summary>
        /// The base is named with global:: because this nested class has the same simple name.
        /// Without it, the name would resolve to this nested class and the base would be circular.
        /// The nested base adds nothing and only forwards its constructor, so behaviour is that of
        /// the Commands43 base.
        /// </summary>
        internal abstract class MotionClearErrorBase : global::Solnolia.Motion.Programming.Commands43.MotionClearErrorBase
        {
            /// <summary>
            /// Protected and abstract, so only derived command classes construct it. Both arguments
            /// go to the base unchanged.
            /// </summary>
            protected MotionClearErrorBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionHomeBase : global::Solnolia.Motion.Programming.Commands43.MotionHomeBase
        {
            protected MotionHomeBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionLoadParameterBase : global::Solnolia.Motion.Programming.Commands43.MotionLoadParameterBase
        {
            protected MotionLoadParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionMovePtpBase : global::Solnolia.Motion.Programming.Commands43.MotionMovePtpBase
        {
            protected MotionMovePtpBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionMoveVelocityBase : global::Solnolia.Motion.Programming.Commands43.MotionMoveVelocityBase
        {
            protected MotionMoveVelocityBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionReadParameterBase : global::Solnolia.Motion.Programming.Commands43.MotionReadParameterBase
        {
            protected MotionReadParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionWriteParameterBase : global::Solnolia.Motion.Programming.Commands43.MotionWriteParameterBase
        {
            protected MotionWriteParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        /// <summary>
        /// From here on the bases come from Commands43.MC instead of Commands43 itself, as the
        /// global:: paths show.
        /// </summary>
        internal abstract class MotionBufferBase : global::Solnolia.Motion.Programming.Commands43.MC.MotionBufferBase
        {
            protected MotionBufferBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionPowerBase : global::Solnolia.Motion.Programming.Commands43.MC.MotionPowerBase
        {
            protected MotionPowerBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionReadStatusBase : global::Solnolia.Motion.Programming.Commands43.MC.MotionReadStatusBase
        {
            protected MotionReadStatusBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionReadValueBase : global::Solnolia.Motion.Programming.Commands43.MC.MotionReadValueBase
        {
            protected MotionReadValueBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionStateBase : global::Solnolia.Motion.Programming.Commands43.MC.MotionStateBase
        {
            protected MotionStateBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

        internal abstract class MotionStopBase : global::Solnolia.Motion.Programming.Commands43.MC.MotionStopBase
        {
            protected MotionStopBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }

    }

    /// <summary>
    /// The bases the geometry group command classes (MC.Geo) derive from.
    /// </summary>
    internal static class MotionGeo
    {
        /// <summary>
        /// This type is distinct from MotionAxis.MotionStateBase even though both derive from the
        /// same MC base. A class derived from one is therefore not an instance of the other.
        /// </summary>
        internal abstract class MotionStateBase : global::Solnolia.Motion.Programming.Commands43.MC.MotionStateBase
        {
            protected MotionStateBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
                : base(hardwareConfig, wizardCommand)
            {
            }
        }
    }
}
