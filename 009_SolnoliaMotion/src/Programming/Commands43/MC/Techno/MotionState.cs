/*
 * Converts a state-change wizard command into one State method call on the named group, chosen by
 * StateLabelNumber. Four transitions take no arguments. ForceDisable, ForceStop, ErrorStop and
 * ErrorDisable each pass a single enum-typed mode read from the Option parameter. Unknown numbers
 * throw, and the output ends with a newline.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionState : MotionCommandBase
    {
        public MotionState(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            System.Collections.Generic.Dictionary<String, String> wizardParam = WizardCommand.Parameters;
            // Assigned only in the cases that take an argument. The no-argument cases never touch
            // it.
            MotionCommandBase.ParameterList parameterList;
            System.Text.StringBuilder motionAPIstring = new System.Text.StringBuilder();

            int motionClassStateModeValue = GetIntParameter(wizardParam, "StateLabelNumber", -1);
            // Valid numbers are 2520, 2521 and 4024 to 4029. Values in the gap between the two
            // ranges, such as 2522, throw.
            switch (motionClassStateModeValue)
            {
                case 2520:	//MC_StateChangeParameters_Modes.ForceEnabledWoParameters
                    // ForceEnable is emitted with empty parentheses, and unlike the motion
                    // commands no axis pointer is passed.
                    motionAPIstring.Append(string.Format("{0}.State.ForceEnable();",
                                       Name));
                    break;

                case 2521:	//MC_StateChangeParameters_Modes.ForceDisable
                    parameterList = new MotionCommandBase.ParameterList();

                    // ForceDisable and ErrorDisable share the MCStateTransitionDisableModes type
                    // for their Option value, while the two stop transitions each use their own
                    // mode type.
                    parameterList.Add("MCStateTransitionDisableModes", "Option", wizardParam, "-1");

                    motionAPIstring.Append(string.Format("{0}.State.ForceDisable({1});",
                                     Name, parameterList));
                    break;

                case 4024:  //MC_StateChangeParameters_Modes.ForceStop
                    parameterList = new MotionCommandBase.ParameterList();

                    parameterList.Add("MCStateTransitionStopModes", "Option", wizardParam, "-1");

                    motionAPIstring.Append(string.Format("{0}.State.ForceStop({1});",
                                     Name, parameterList));
                    break;

                case 4025:	//MC_StateChangeParameters_Modes.Suspend
                    motionAPIstring.Append(string.Format("{0}.State.Suspend();",
                                     Name));
                    break;

                case 4026:	//MC_StateChangeParameters_Modes.Resume
                    motionAPIstring.Append(string.Format("{0}.State.Resume();",
                                    Name));
                    break;

                case 4027:	// MC_StateChangeParameters_Modes.ErrorLockUserInput
                    motionAPIstring.Append(string.Format("{0}.State.ErrorLockUserInput();",
                                    Name));
                    break;

                case 4028:	//MC_StateChangeParameters_Modes.ErrorStop
                    parameterList = new MotionCommandBase.ParameterList();

                    // Every parameterised transition reads the same Option key, so only one mode
                    // value is taken per command.
                    parameterList.Add("MCStateTransitionErrorStopModes", "Option", wizardParam, "-1");

                    motionAPIstring.Append(string.Format("{0}.State.ErrorStop({1});",
                                    Name, parameterList));
                    break;

                case 4029:	//MC_StateChangeParameters_Modes.ErrorDisable
                    parameterList = new MotionCommandBase.ParameterList();

                    parameterList.Add("MCStateTransitionDisableModes", "Option", wizardParam, "-1");

                    motionAPIstring.Append(string.Format("{0}.State.ErrorDisable({1});",
                                    Name, parameterList));
                    break;

                default:
                    // Any other number, including the -1 fallback, throws an ApplicationException
                    // with no message.
                    throw new ApplicationException();
            }

            motionAPIstring.Append("\n");

            return motionAPIstring.ToString();
        }
    }
}
