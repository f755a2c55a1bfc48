using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC.VirtualAxis
{
    /// <summary>
    /// Clear error command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionClearError : MotionClearErrorBase
    {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionClearError(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }
    }

    /// <summary>
    /// Home command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionHome : MotionCommandBase
    {

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionHome(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }

        /// <summary>
        /// Homing on a virtual axis only sets the reference to RefHomePosition, so no homing run is
        /// generated.
        /// </summary>
        public override string ToMotionAPI()
        {
            var wizParam = WizardCommand.Parameters;
            ParameterList parameters = new ParameterList();
            parameters.Add("double", "RefHomePosition", wizParam, "*");

            var sb = new StringBuilder();
            sb.Append(string.Format("{0}.MoveHome.SetReference({1});", Name, parameters));
            sb.Append("\n");

            return sb.ToString();
        }
    }

    /// <summary>
    /// Load parameter command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionLoadParameter : MotionLoadParameterBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionLoadParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }
    }

    /// <summary>
    /// Point-to-point move command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionMovePtp : MotionMovePtpBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionMovePtp(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }
    }

    /// <summary>
    /// Velocity move command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionMoveVelocity : MotionMoveVelocityBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionMoveVelocity(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }

        /// <summary>
        /// Function 56 writes a MoveVelocity.Start call from the direction, speed, acceleration and
        /// deceleration parameters. Any other function, including a missing one that becomes 0,
        /// falls back to the base class output.
        /// </summary>
        public override string ToMotionAPI()
        {
            var wizParam = WizardCommand.Parameters;
            StringBuilder sb = new StringBuilder();

            int velFunction = GetIntParameter(wizParam, "Function", 0);

            if (velFunction == 56)
            {
                ParameterList parameters = new ParameterList();
                parameters.Add("Directions", "SpeedDirection", wizParam, "-1");
                parameters.Add("double", "Speed", wizParam, "*");
                parameters.Add("double", "Acceleration", wizParam, "*");
                parameters.Add("double", "Deceleration", wizParam, "*");

                sb.Append(string.Format("{0}.MoveVelocity.Start({1});", Name, parameters));

                sb.Append("\n");
            }
            else
            {
                sb.Append(base.ToMotionAPI());
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// Power command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionPower : MotionPowerBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionPower(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand, false) { }
    }

    /// <summary>
    /// Read parameter command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionReadParameter : MotionReadParameterBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionReadParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }
    }

    /// <summary>
    /// Read status command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionReadStatus : MotionReadStatusBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionReadStatus(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }
    }

    /// <summary>
    /// Read value command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionReadValue : MotionReadValueBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionReadValue(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }
    }

    /// <summary>
    /// State command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionState : MotionStateBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionState(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }
    }

    /// <summary>
    /// Stop command of a virtual axis.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class MotionStop : MotionStopBase
    {


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MotionStop(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand) { }
    }
}
