/*
 * Writes the statement for a state-transition wizard command, chosen by StateLabelNumber, with
 * Option supplying the mode where one is needed. When no usable option is given, the output
 * contains a call with a blank mode plus hint lines. MotionCommandFactory.IGNORE_WILDCARD decides
 * whether that call is emitted with a "// *** " prefix. Unknown labels throw ApplicationException,
 * and each result ends with a newline.
 */
using System;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC
{
    internal abstract class MotionStateBase : MotionCommandBase
    {
        protected MotionStateBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var wizParam = WizardCommand.Parameters;
            StringBuilder sb = new StringBuilder();
            ParameterList parameters;
            int stateLabelNr = GetIntParameter(wizParam, "StateLabelNumber", -1);

            switch (stateLabelNr)
            {
                case 2520:
                    sb.Append(string.Format("{0}.State.Transitions.Enable();", Name));
                    break;

                case 2521:
                    {
                        // The indexer throws KeyNotFoundException when the command has no Option
                        // parameter.
                        var option = wizParam["Option"];
                        
                        int optionNumber = -1;
                        // A non-numeric option leaves optionNumber at 0, because TryParse writes 0
                        // on failure, so it also lands in the default branch.
                        if (int.TryParse(option, out optionNumber))
                        {
                            var modes = ApiEnums.GetEnumItem("MCStateTransitionDisableModes");
                            // A number that is not an option of MCStateTransitionDisableModes in
                            // ApiEnums is forced to -1, so only listed options can reach cases 1
                            // and 2.
                            if (modes.GetOption(optionNumber) == null)
                                optionNumber = -1;
                        }


                        switch (optionNumber)
                        {
                            // Option 1 is written as a QuickStop and option 2 as a forced power
                            // disable, not as a Transitions.Disable call.
                            case 1:
                                sb.Append(string.Format("{0}.Power.QuickStop();", Name));
                                break;

                            case 2:
                                sb.Append(string.Format("{0}.Power.Disable(MCPowerDisableModes.Forced);", Name));
                                break;

                            default:
                                sb.AppendLine(string.Format("// TODO: use '{0}.Power.QuickStop();' in case of option 'velocity control slope'", Name));
                                sb.AppendLine(string.Format("// TODO: use '{0}.Power.Disable(MCPowerDisableModes.Forced);' in case of option 'immediate pulse blocking'", Name));
                                // With the flag set, the Disable call becomes a comment in the
                                // generated code, so the blank mode is not executed; the two hint
                                // lines above are comments either way.
                                if (MotionCommandFactory.IGNORE_WILDCARD)
                                {
                                    sb.Append("// *** ");
                                }
                                sb.Append(string.Format("{0}.State.Transitions.Disable(MCStateTransitionDisableModes.     ); // TODO: select option", Name));
                                break;
                        }
                        break;
                    }

                case 4024:
                    parameters = new ParameterList();
                    parameters.Add("StopModes", "Option", wizParam, "-1");

                    // Without a usable Option, the Stop call falls back to the same blank-mode
                    // form used for label 2521.
                    if (parameters.HasValues)
                    {
                        sb.Append(string.Format("{0}.Stop({1});", Name, parameters));
                    }
                    else
                    {
                        if (MotionCommandFactory.IGNORE_WILDCARD)
                        {
                            sb.Append("// *** ");
                        }
                        sb.Append(string.Format("{0}.Stop(StopModes.     ); // TODO: select option", Name));
                    }

                    break;

                case 4025:
                    if (MotionCommandFactory.IGNORE_WILDCARD)
                    {
                        sb.Append("// *** ");
                    }
                    // Label 4025 never reads Option and always writes the blank-mode Suspend line.
                    sb.Append(string.Format("{0}.State.Transitions.Suspend(MCStateTransitionStopModes. ); // TODO: select option", Name));
                    break;

                case 4026:
                    sb.Append(string.Format("{0}.State.Transitions.Resume();", Name));
                    break;

                case 4027:
                    sb.Append(string.Format("{0}.State.Transitions.ErrorLockUserInput();", Name));
                    break;

                case 4028:
                    parameters = new ParameterList();
                    parameters.Add("MCStateTransitionErrorStopModes", "Option", wizParam, "-1");

                    if (parameters.HasValues)
                    {
                        // The mode assignment is written before ErrorStop, so the chosen mode is
                        // set when the stop runs; without an option, only the ErrorStop line
                        // appears.
                        sb.AppendLine(string.Format("{0}.State.Transitions.ErrorStopMode := {1};", Name, parameters));
                    }

                    sb.Append(string.Format("{0}.State.Transitions.ErrorStop();", Name));
                    break;

                case 4029:
                    parameters = new ParameterList();
                    parameters.Add("MCStateTransitionDisableModes", "Option", wizParam, "-1");

                    if (parameters.HasValues)
                    {
                        // Same pattern as label 4028, using MCStateTransitionDisableModes for
                        // ErrorDisableMode.
                        sb.AppendLine(string.Format("{0}.State.Transitions.ErrorDisableMode := {1};", Name, parameters));
                    }

                    sb.Append(string.Format("{0}.State.Transitions.ErrorDisable();", Name));
                    break;

                default:
                    throw new ApplicationException();
            }

            sb.Append("\n");

            return sb.ToString();
        }
    }
}
