/*
 * Generates a read expression for one cam segment of the axis group named Name, driven by two
 * wizard values. OptionValue 1 reads the segment through Cam.ReadSegment, with ValueValue choosing
 * which member to append. OptionValue 2 evaluates the profile and reads FollowerPosition, and
 * anything else throws ApplicationException. Every branch passes the same three-entry list of axis
 * pointer, profile and segment, and the result is an expression without a semicolon, ending in a
 * newline.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands.MC.Custom;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionCAMRead : MotionCommandBase
    {
        /// <summary>
        /// Looked up once from the hardware configuration by Name when the command is constructed,
        /// and only read in the OptionValue 1, ValueValue 0 branch to compute a numeric offset.
        /// </summary>
        private readonly IAxisGroup _group;
        public MotionCAMRead(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
            _group = HardwareConfig.GetAxisGroupByName( Name);

        }

        public override string ToMotionAPI()
        {
            Dictionary<string, string> dictionary = WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();
            switch (GetIntParameter(dictionary, "OptionValue", -1))
            {
                case 1://option selection is segment and value is option selection  -uint16
                    // ValueValue 0 yields a number instead of a member: the ReadSegment call is
                    // kept in the expression but multiplied by 0, so the result equals
                    // objectNoOffset.
                    if (GetIntParameter(dictionary, "ValueValue", -1) == 0)
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
                        parameterList.Add("int", "ProfileNumber", dictionary, "*");
                        parameterList.Add("int", "SegmentNumber", dictionary, "*");
                        string tmp = string.Format("{0}.Coupling.Cam.ReadSegment({1}).Option * 0", Name, parameterList);
                        // Worked example: if GetBaseRegisterNoMC returned 1000000 and the group's
                        // ObjectNumber were 3, the offset is 1000000 + 30000 + 4405 = 1034405, and
                        // the emitted text is "1034405 +
                        // <Name>.Coupling.Cam.ReadSegment(<list>).Option * 0".
                        long objectNoOffset = HardwareConfig.GetBaseRegisterNoMC() + _group.ObjectNumber * 10000 + 4405L;
                        apiCode.Append(string.Format("{0} + {1}", objectNoOffset, tmp));
                    }
                    else
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
                        parameterList.Add("int", "ProfileNumber", dictionary, "*");
                        parameterList.Add("int", "SegmentNumber", dictionary, "*");

                        apiCode.Append(string.Format("{0}.Coupling.Cam.ReadSegment({1})", Name, parameterList));
                            // This switch has no default: ValueValue values it does not list
                            // append nothing and leave the bare ReadSegment call as the
                            // expression.
                            switch (GetIntParameter(dictionary, "ValueValue", -1))
                            {
                                case 0://Full Pure value
                                break;
                                // Values 1 through 6 also append nothing, so for them the
                                // expression is the ReadSegment result itself.
                                case 1:
                                // Full hex value
                                break;
                                case 2:
                                // Timer value
                                break;
                                case 3:
                                // Last return code
                                break;
                                case 4:
                                // Custom value 0
                                break;
                                case 5:
                                // Custom value 1
                                break;
                                case 6:
                                // Custom value 2
                                break;
                                // Values 7 through 19 each append one member of the read segment.
                                // 7 to 11 pick a named field, and 12 to 19 index Coefficient at
                                // ValueValue minus 12, so 15 gives .Coefficient[3].
                                case 7:
                                // segment type
                                apiCode.Append(".SegmentType");
                                break;
                                case 8:
                                // segment start
                                apiCode.Append(".SegmentStart");
                                break;
                                case 9:
                                //option index
                                apiCode.Append(".Option");
                                break;
                                case 10:
                                //master offset
                                apiCode.Append(".MasterOffset");
                                break;
                                case 11:
                                // follower offset
                                apiCode.Append(".FollowerOffset");
                                break;
                                case 12:
                                // coefficient 0
                                apiCode.Append(".Coefficient[0]");
                                break;
                                case 13:
                                // coefficient 1
                                apiCode.Append(".Coefficient[1]");
                                break;
                                case 14:
                                //coefficient 2
                                apiCode.Append(".Coefficient[2]");
                                break;
                                case 15:
                                //coefficient 3
                                apiCode.Append(".Coefficient[3]");
                                break;
                                case 16:
                                //coefficient 4
                                apiCode.Append(".Coefficient[4]");
                                break;
                                case 17:
                                //coefficient 5
                                apiCode.Append(".Coefficient[5]");
                                break;
                                case 18:
                                //coefficient 6
                                apiCode.Append(".Coefficient[6]");
                                break;
                                case 19:
                                // coefficient 7 
                                apiCode.Append(".Coefficient[7]");
                                break;
                            }
                        }
                    break;

                // OptionValue 2 reads no segment member: it evaluates the profile through
                // Cam.Evaluate with the same three arguments and takes FollowerPosition from the
                // result.
                case 2://interpolation position -double
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
                        parameterList.Add("int", "ProfileNumber", dictionary, "*");
                        parameterList.Add("int", "SegmentNumber", dictionary, "*");

                        apiCode.Append(string.Format("{0}.Coupling.Cam.Evaluate({1}).FollowerPosition", Name, parameterList));
                        break;
                    }
                // Any other OptionValue, including the -1 passed as fallback, stops generation
                // with ApplicationException.
                default:
                    {
                        throw new ApplicationException();
                    }
            }
            // The newline is appended once, after whichever branch ran. No semicolon is added, so
            // the result is an expression.
            apiCode.Append("\n");
            return apiCode.ToString();
        }
    }
}
