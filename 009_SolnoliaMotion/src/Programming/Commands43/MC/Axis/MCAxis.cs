/*
 * Links the MC axis form of each wizard axis command to the shared MotionAxis base classes; nearly
 * every class here only passes on its constructor arguments. MotionHome changes how RefCamType is
 * mapped, and MotionMoveVelocity handles one Function value itself and leaves every other value to
 * the base conversion. Power, stop, read-status and read-value conversions all come unchanged from
 * the shared bases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands43.MC.Axis
{
    internal class MotionBuffer : MotionAxis.MotionBufferBase
    {
        #region Constructors

        public MotionBuffer(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionClearError : MotionAxis.MotionClearErrorBase
    {
        #region Constructors

        public MotionClearError(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    /// <summary>
    /// Keeps the shared homing conversion and replaces only the RefCamType mapping step.
    /// </summary>
    internal class MotionHome : MotionAxis.MotionHomeBase
    {
        #region Constructors

        public MotionHome(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the RefCamType and adds
        /// the new converted value in the parameter dictionary
        /// </summary>
        /// <param name="param">The parameter dictionary</param>
        protected override void AddRefCamType(Dictionary<string, string> param)
        {
            // Here the fallback argument is -1 rather than the 0 used by the JM axis variant.
            int value = MotionCommandBase.GetIntParameter(param, "RefCamType", -1);

            // The first pass rewrites the RefCamType entry itself, swapping 2 and 3 in place
            // through the indexer.
            switch (value)
            {
                case 2:
                    param["RefCamType"] = Convert.ToString(3);
                    break;
                case 3:
                    param["RefCamType"] = Convert.ToString(2);
                    break;
            }
            // The rewritten value is read again and swapped a second time into _RefCamType. An
            // input of 2 leaves RefCamType 3 and _RefCamType 2, an input of 3 leaves RefCamType 2
            // and _RefCamType 3, and any other value appears unchanged in both.
            value = MotionCommandBase.GetIntParameter(param, "RefCamType", -1);
            if (value == 2)
            {
                // Dictionary.Add throws if _RefCamType already exists, so this method can run only
                // once per parameter dictionary.
                param.Add("_RefCamType", Convert.ToString(3));
                return;
            }
            if (value == 3)
            {
                param.Add("_RefCamType", Convert.ToString(2));
                return;
            }
            param.Add("_RefCamType", Convert.ToString(value));
        }

        #endregion
    }

    internal class MotionLoadParameter : MotionAxis.MotionLoadParameterBase
    {
        #region Constructors

        public MotionLoadParameter(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionMovePtp : MotionAxis.MotionMovePtpBase
    {
        #region Constructors

        public MotionMovePtp(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionMoveVelocity : MotionAxis.MotionMoveVelocityBase
    {
        #region Constructors

        public MotionMoveVelocity(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command into
        /// an equivalent 4.3 API command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;
            var command = new StringBuilder();

            // Function is read with 0 as the fallback argument; only 56 is converted here, and
            // every other value goes to MotionMoveVelocityBase.
            if (MotionCommandBase.GetIntParameter(param, "Function", 0) == 56)
            {
                var paramList = new ParameterList();
                // The four arguments go out in this order: direction typed as Directions, then
                // speed, acceleration and deceleration as doubles.
                paramList.Add("Directions", "SpeedDirection", param, "-1");
                paramList.Add("double", "Speed", param, "*");
                paramList.Add("double", "Acceleration", param, "*");
                paramList.Add("double", "Deceleration", param, "*");
                command.Append(string.Format("{0}.MoveVelocity.Start({1});", Name, paramList));
                command.Append("\n");
            }
            else
            {
                // The base result is appended unchanged, so its line endings are whatever
                // MotionMoveVelocityBase produces.
                command.Append(base.ToMotionAPI());
            }

            return (command.ToString());
        }

        #endregion
    }

    internal class MotionPower : MotionAxis.MotionPowerBase
    {
        #region Constructors

        public MotionPower(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionReadParameter : MotionAxis.MotionReadParameterBase
    {
        #region Constructors

        public MotionReadParameter(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionReadStatus : MotionAxis.MotionReadStatusBase
    {
        #region Constructors

        public MotionReadStatus(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionReadValue : MotionAxis.MotionReadValueBase
    {
        #region Constructors

        public MotionReadValue(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionState : MotionAxis.MotionStateBase
    {
        #region Constructors

        public MotionState(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionStop : MotionAxis.MotionStopBase
    {
        #region Constructors

        public MotionStop(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionWriteParameter : MotionAxis.MotionWriteParameterBase
    {
        #region Constructors

        public MotionWriteParameter(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }
}
