/*
 * Generates one expression that reads cam data for the named group, selected by two integer wizard
 * parameters. OptionValue chooses between reading a stored segment (1) and evaluating the cam (2).
 * For segment reads, ValueValue chooses either a register-address expression (0) or one member of
 * the ReadSegment result (7 to 19). The axis group is looked up once in the constructor and is
 * used only for the address calculation. Every branch builds its own argument list, and the result
 * ends with a newline.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionCAMRead : MotionCommandBase
    {
        /// <summary>
        /// Resolved by Name at construction. Its ObjectNumber feeds the register offset for
        /// ValueValue 0.
        /// </summary>
        private readonly IAxisGroup _group;

        public MotionCAMRead(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
            _group = HardwareConfig.GetAxisGroupByName(Name);
        }

        public override string ToMotionAPI()
        {
            Dictionary<String, String> wizardParam = WizardCommand.Parameters;
            StringBuilder motionAPIstring = new StringBuilder();

            // Both parameters fall back to -1. An OptionValue of -1 reaches the default branch and
            // throws, while a ValueValue of -1 takes the non-zero path below.
            int optionValue = GetIntParameter(wizardParam, "OptionValue", -1);
            int valueValue = GetIntParameter(wizardParam, "ValueValue", -1);

            switch (optionValue)
            {
                case 1: //Read Segment
                    if (valueValue == 0)    //0 - Get RAM Address for Option
                    {
                        MotionCommandBase.ParameterList parameterList0 = new MotionCommandBase.ParameterList();
                        parameterList0.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                        parameterList0.Add("int", "ProfileNumber", wizardParam, "*");
                        parameterList0.Add("int", "SegmentNumber", wizardParam, "*");

                        // The read is multiplied by 0, so under ordinary operator precedence the
                        // expression's value is the register offset alone, while the ReadSegment
                        // call still appears in the emitted text.
                        string strBegin = string.Format("{0}.Cam.ReadSegment({1}).Option * 0", Name, parameterList0);

                        // The offset is GetBaseRegisterNoMC() plus 10000 per group object number
                        // plus 4405. For ObjectNumber 2 it is base + 20000 + 4405 = base + 24405.
                        // The sum is computed as a uint here, so the emitted text holds one
                        // decimal number.
                        uint registerOffset = HardwareConfig.GetBaseRegisterNoMC() + (uint)(_group.ObjectNumber * 10000) + 4405;
                        // Emits '<offset> + <ReadSegment expression>', with the offset first.
                        motionAPIstring.Append(string.Format("{0} + {1}",
                                                registerOffset, strBegin));
                    }
                    else    // >0 - Get Parameter
                    {
                        MotionCommandBase.ParameterList parameterList = new MotionCommandBase.ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                        parameterList.Add("int", "ProfileNumber", wizardParam, "*");
                        parameterList.Add("int", "SegmentNumber", wizardParam, "*");

                        motionAPIstring.Append(string.Format("{0}.Cam.ReadSegment({1})",
                                                            Name, parameterList));
                        // Values 7 to 19 each append one member. Any other non-zero value,
                        // including the -1 fallback, matches no case and leaves the bare
                        // ReadSegment(...) call as the result.
                        switch (valueValue)
                        {
                            case 7:	//Segment Type
                                motionAPIstring.Append(".SegmentType");
                                break;

                            case 8:	//Segment Start
                                motionAPIstring.Append(".SegmentStart");
                                break;

                            case 9:	//Option
                                motionAPIstring.Append(".Option");
                                break;

                            case 10:	//Master Offset
                                motionAPIstring.Append(".MasterOffset");
                                break;

                            case 11:	//Slave Offset
                                // The slave offset is read through the FollowerOffset member.
                                motionAPIstring.Append(".FollowerOffset");
                                break;

                            // Values 12 to 19 map to Coefficient indices 0 to 7, that is, index =
                            // ValueValue - 12. For example, 15 selects Coefficient[3].
                            case 12:	//Cam Coefficient (Option 0 ... 7)
                                motionAPIstring.Append(".Coefficient[0]");
                                break;

                            case 13:
                                motionAPIstring.Append(".Coefficient[1]");
                                break;
                                
							case 14:
                                motionAPIstring.Append(".Coefficient[2]");
                                break;

							case 15:
                                motionAPIstring.Append(".Coefficient[3]");
                                break;

							case 16:
                                motionAPIstring.Append(".Coefficient[4]");
                                break;

							case 17:
                                motionAPIstring.Append(".Coefficient[5]");
                                break;

							case 18:
                                motionAPIstring.Append(".Coefficient[6]");
                                break;

							case 19:
                                motionAPIstring.Append(".Coefficient[7]");
                                break;
                        }
                    }

                    break;



                case 2:
                    MotionCommandBase.ParameterList parameterListValue = new MotionCommandBase.ParameterList();
                    parameterListValue.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterListValue.Add("int", "ProfileNumber", wizardParam, "*");
                    parameterListValue.Add("int", "SegmentNumber", wizardParam, "*");

                    // Evaluate takes the same axis, profile and segment triple, and only its
                    // FollowerPosition member is read.
                    motionAPIstring.Append(string.Format("{0}.Cam.Evaluate({1}).FollowerPosition",
                                        Name, parameterListValue));
                    break;

                default:
                    // Only OptionValue 1 and 2 are accepted. The exception carries no message.
                    throw new ApplicationException();
            }

            motionAPIstring.Append("\n");

            return motionAPIstring.ToString();
        }
    }
}
