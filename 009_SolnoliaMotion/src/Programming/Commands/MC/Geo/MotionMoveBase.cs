/*
 * Turns wizard parameters for geometric group moves, coupling and decoupling into lines of motion
 * API text. The move classes (circle, linear, orientation, PTP and spline) each start by calling
 * GetWizParameter. That method derives the clamped event and output values, orientation flags and
 * a block-end code, and stores them under underscore-prefixed keys. Next comes the shared prefix
 * from ToMotionAPI_MotionMoveBase, and last a single Start call built from the underscore keys.
 * Because the builders read those derived keys, GetWizParameter must run before them. The coupling
 * and decoupling classes read only the raw parameters and emit a single call.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    /// <summary>
    /// Holds the two steps shared by every geometric move: deriving the helper keys and emitting
    /// the event, slope and sync-axis lines that come before the move's own Start call.
    /// </summary>
    abstract class MotionMoveBase : MotionCommandBase
    {
        protected MotionMoveBase(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand) 
            : base(hardwareConfig, wizardCommand)
        {
        }

        /// <summary>
        /// Builds the lines that come before a move's Start call, in this order: an optional
        /// Acceleration assignment, an optional Events.SetFlag call, an optional ModifyOutputs
        /// line, and then one MoveSyncAxis.Start call for each of up to three named sync axes. Each
        /// line ends with "\n". If nothing applies, the result is an empty string.
        /// </summary>
        protected string ToMotionAPI_MotionMoveBase(Dictionary<string, string> param, bool slope)
        {
            int func = GetIntParameter(param, "Function", -1);  // optional
            int evt = GetIntParameter(param, "Event", -1);      // optional
            int output = GetIntParameter(param, "Output", -1);  // optional

            // Upper-bounds Event and Output by Function. Function 2 caps both at 3, Function 3
            // leaves them as they are, and any other value, including a missing -1, caps them at
            // 2. For example, Function 1 with Event 3 gives 2, and Function 2 with Event 5 gives
            // 3. A missing value stays at -1 because Math.Min(-1, n) is -1.
            switch (func) // according to documentation
            {
                case 2: // Tangential
                    evt = Math.Min(evt, 3);
                    output = Math.Min(output, 3);
                    break;
                case 3:
                    break;
                default:
                    evt = Math.Min(evt, 2);
                    output = Math.Min(output, 2);
                    break;
            }

            StringBuilder sb = new StringBuilder();

            // Only the callers passing slope = true get this line; MotionMovePtp passes false. The
            // line is also skipped when IsParameterSet rejects "Acceleration" against "*".
            if (slope && IsParameterSet(param, "Acceleration", "*"))
            {
                sb.Append(string.Format("{0}.Mechanism.Slope.Acceleration := {1};", Name, param["Acceleration"]));
                sb.Append("\n");
            }

            // The event number is turned into an MCGeoEventConditions code through GetApiCode, and
            // EventNumber follows it. A value of -1 means Event was not given, so no SetFlag line
            // is written.
            if (evt > -1)
            {
                ParameterList paramList = new ParameterList();
                paramList.Add(GetApiCode("MCGeoEventConditions", evt));
                paramList.Add("int", "EventNumber", param, "*");

                sb.Append(string.Format("{0}.Events.SetFlag({1});", Name, paramList));
                sb.Append("\n");
            }

            if (output > -1)
            {
                ParameterList paramList = new ParameterList();
                paramList.Add(GetApiCode("MCGeoEventConditions", output));
                paramList.Add("int", "OutputMask", param, "*");
                paramList.Add("int", "OutputLevel", param, "*");

                sb.Append(string.Format("// {0}.Events.ModifyOutputs({1});", Name, paramList));
                sb.Append("\n");
            }

            // Checks the slots AxisName1InnerText to AxisName3InnerText. Missing or empty slots
            // are skipped, and each filled slot i pairs with TargetPosition{i}. For example, if
            // only AxisName2InnerText = "X" is set, one Start line is written with X, PosMode and
            // TargetPosition2.
            for (int i = 1; i <= 3; i++)
            {
                string AxisNameInnerText = string.Format("AxisName{0}InnerText", i);
                if (param.ContainsKey(AxisNameInnerText) && !param[AxisNameInnerText].Equals(""))
                {
                    string TargetPositionX = string.Format("TargetPosition{0}", i);

                    ParameterList paramList = new ParameterList();
                    paramList.Add(param[AxisNameInnerText]);
                    paramList.Add("MCGeoPositioningModes", "PosMode", param, "-1");
                    paramList.Add("double", TargetPositionX, param, "*");

                    sb.Append(string.Format("{0}.MoveSyncAxis.Start({1});", Name, paramList));
                    sb.Append("\n");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Derives helper values from the raw wizard parameters, writes them into the same
        /// dictionary under keys that start with an underscore, and returns that dictionary. The
        /// inputs are never changed, so calling it again gives the same values. That is why
        /// ToMotionAPI and GetParameter can both call it.
        /// </summary>
        protected Dictionary<string, string> GetWizParameter()
        {
            var param = this.WizardCommand.Parameters;
            int func = GetIntParameter(param, "Function", -1);  // optional
            int evt = GetIntParameter(param, "Event", -1);      // optional
            int output = GetIntParameter(param, "Output", -1);  // optional
            int axisSystem = GetIntParameter(param, "AxisSystem", -1);
            // Only the presence of an Orientation key counts here, not its value. SyncOrientation
            // must be exactly "True", compared case-sensitively.
            bool hasOrientation = param.ContainsKey("OrientationX") || param.ContainsKey("OrientationY") || param.ContainsKey("OrientationZ");
            bool syncOrientation = param.ContainsKey("SyncOrientation") && param["SyncOrientation"].Equals("True");

            // Integer division keeps the thousands digit. For example, AxisSystem 3001 or 3999
            // gives 3 and sets the flag, while a missing AxisSystem (-1) gives 0, which leaves it
            // clear unless an orientation key is present.
            bool isXYZOrientationSpecific = hasOrientation || (axisSystem / 1000) == 3;

            // This is the same clamping as in ToMotionAPI_MotionMoveBase, so the stored _event and
            // _output match what that method works out for itself.
            switch (func) // according to documentation
            {
                case 2: // Tangential
                    evt = Math.Min(evt, 3);
                    output = Math.Min(output, 3);
                    break;
                case 3:
                    break;
                default:
                    evt = Math.Min(evt, 2);
                    output = Math.Min(output, 2);
                    break;
            }

            // map wrong enumeration -> new mapping required
            var MCGeoPathBlockEnd = func;
            // Functions 1 to 3, together with both an orientation key and SyncOrientation "True",
            // move up by 5. For example, Function 2 becomes 7. In every other case the block-end
            // code equals Function, including -1 and 5.
            if ((func > 0) && (func < 4) && hasOrientation && syncOrientation)
                MCGeoPathBlockEnd = MCGeoPathBlockEnd + 5;

            // save calculated paramater for later usage
            param["_function"] = Convert.ToString(func);
            param["_event"] = Convert.ToString(evt);
            param["_output"] = Convert.ToString(output);
            param["_axisSystem"] = Convert.ToString(axisSystem);
            param["_hasOrientation"] = hasOrientation.ToString();
            param["_isXYZ"] = isXYZOrientationSpecific.ToString();
            param["_syncFunction"] = Convert.ToString(MCGeoPathBlockEnd);

            return param;
        }
    }

    /// <summary>
    /// Builds a circular move. CircleMode chooses between a 2D call that uses a plane and a center
    /// point, and a 3D call that uses an intermediate point and a target point.
    /// </summary>
    class MotionMoveCircle : MotionMoveBase
    {
        public MotionMoveCircle(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var param = GetWizParameter();

            var sb = new StringBuilder();

            // Slope is true, so an Acceleration line can come before the circle call, along with
            // any event lines and sync-axis lines.
            sb.Append(ToMotionAPI_MotionMoveBase(param, true));

            // CircleMode 1 selects 2D and 2 selects 3D. Any other value, including a missing mode,
            // throws an ApplicationException, and the prefix text already built is thrown away
            // with it.
            switch (GetIntParameter(param, "CircleMode", -1))
            {
                case 1:
                    sb.Append(ToMotionAPI_Circle2D(param));
                    break;
                case 2:
                    sb.Append(ToMotionAPI_Circle3D(param));
                    break;
                default:
                    throw new ApplicationException();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the MoveCircle2D.Start call from the raw parameters and the derived
        /// _syncFunction, _function and _hasOrientation keys. The argument order follows the order
        /// of the Add calls.
        /// </summary>
        private string ToMotionAPI_Circle2D(Dictionary<string, string> param)
        {
            StringBuilder sb = new StringBuilder();

            int Plane = GetIntParameter(param, "Plane", -1);
            int _function = GetIntParameter(param, "_function", -1);
            bool hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

            ParameterList paramList = new ParameterList();
            paramList.Add("MCGeoPositioningModes", "PosMode", param, "-1");
            // The block-end argument is the derived _syncFunction, not the raw Function, so a
            // synchronized orientation move passes the value that was raised by 5.
            paramList.Add("MCGeoPathBlockEnd", "_syncFunction", param, "-1");
            paramList.Add("MCGeoCoordinateSytemPlanes", "Plane", param, "-1");
            paramList.Add("double", "TravelAngle", param, "*");
            paramList.Add("double", "TargetPositionHelix", param, "*");
            paramList.Add("double", "Speed", param, "*");
            // The trailing flag passed with each Parameter entry depends on _function: it is true
            // for 5 on the first entry and for 2 or 3 on the second, and the Parameter2 entry's
            // flag is true for 3.
            paramList.Add("double", "Parameter", param, "*", _function == 5);
            paramList.Add("double", "Parameter2", param, "*", _function == 3);
            paramList.Add("double", "Parameter", param, "*", _function == 2 || _function == 3);
            // Each CenterPoint flag is false for one Plane value. For example, Plane 1 leaves X
            // and Y true and Z false, and a missing Plane (-1) leaves all three true.
            paramList.Add("double", "CenterPointX", param, "*", Plane != 2);
            paramList.Add("double", "CenterPointY", param, "*", Plane != 3);
            paramList.Add("double", "CenterPointZ", param, "*", Plane != 1);
            paramList.Add("double", "OrientationX", param, "*", hasOrientation);
            paramList.Add("double", "OrientationY", param, "*", hasOrientation);
            paramList.Add("double", "OrientationZ", param, "*", hasOrientation);
            sb.Append(string.Format("{0}.MoveCircle2D.Start({1});", Name, paramList));

            sb.Append("\n");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the MoveCircle3D.Start call. The Z flags for the intermediate point and the
        /// target point come from the derived _isXYZ, so they depend on an orientation key or an
        /// AxisSystem in the 3000s.
        /// </summary>
        private string ToMotionAPI_Circle3D(Dictionary<string, string> param)
        {
            StringBuilder sb = new StringBuilder();

            int _function = GetIntParameter(param, "_function", -1);
            bool isXYZOrientationSpecific = GetBoolParameter(param, "_isXYZ", false);
            bool hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

            ParameterList paramList = new ParameterList();
            paramList.Add("MCGeoPositioningModes", "PosMode", param, "-1");
            paramList.Add("MCGeoPathBlockEnd", "_syncFunction", param, "-1");
            paramList.Add("double", "Speed", param, "*");
            paramList.Add("double", "Parameter", param, "*", _function == 5);
            paramList.Add("double", "Parameter2", param, "*", _function == 3);
            paramList.Add("double", "Parameter", param, "*", _function == 2 || _function == 3);
            paramList.Add("double", "InterPointX", param, "*");
            paramList.Add("double", "InterPointY", param, "*");
            paramList.Add("double", "InterPointZ", param, "*", isXYZOrientationSpecific);
            paramList.Add("double", "TargetPositionX", param, "*");
            paramList.Add("double", "TargetPositionY", param, "*");
            paramList.Add("double", "TargetPositionZ", param, "*", isXYZOrientationSpecific);
            paramList.Add("double", "OrientationX", param, "*", hasOrientation);
            paramList.Add("double", "OrientationY", param, "*", hasOrientation);
            paramList.Add("double", "OrientationZ", param, "*", hasOrientation);
            sb.Append(string.Format("{0}.MoveCircle3D.Start({1});", Name, paramList));

            sb.Append("\n");

            return sb.ToString();
        }
    }

    /// <summary>
    /// Emits one Coupling.Couple call whose argument list comes only from the raw wizard
    /// parameters.
    /// </summary>
    class MotionMoveCouple : MotionCommandBase
    {
        public MotionMoveCouple(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var paramList = GetParameter(this.WizardCommand);

            var sb = new StringBuilder();

            sb.Append(string.Format("{0}.Coupling.Couple({1});", Name, paramList));
            sb.Append("\n");

            return sb.ToString();
        }

        /// <summary>
        /// Builds the Couple arguments in this order: the three enum entries, six coupling-partner
        /// slots, six offset slots, and the center point X, Y and Z.
        /// </summary>
        protected ParameterList GetParameter(WizardCommand wizardCommand)
        {
            var param = this.WizardCommand.Parameters;

            var paramList = new ParameterList();
            paramList.Add("MCGeoPositioningModes", "Mode", param, "*");
            paramList.Add("MCGeoCoupleTypes", "Type", param, "*");
            paramList.Add("MCGeoCoupleModes", "CoupleMode", param, "*");

            // Slots CoupleID_0 to CoupleID_5 are checked against "0". A set slot adds
            // "<value>.Info.ObjectID" and an unset one adds "0", so the six partner arguments keep
            // their places.
            for (int i = 0; i < 6; i++)
            {
                string CoupleID = string.Format("CoupleID_{0}", i);
                bool isSet = IsParameterSet(param, CoupleID, "0");
                paramList.Add(isSet ? string.Format("{0}.Info.ObjectID", param[CoupleID]) : "0");
            }

            // An offset that is missing or equal to "0" adds a single space instead of a value, so
            // each of the six slots still adds one entry.
            for (int i = 0; i < 6; i++)
            {
                string OffsetX = string.Format("Offset_{0}", i);
                bool isSet = IsParameterSet(param, OffsetX, "*") && !param[OffsetX].Equals("0");
                paramList.Add(isSet ? param[OffsetX] : " ");
            }

            // Each center point's flag is the result of IsParameterSet for that same key.
            paramList.Add("double", "CenterPoint_X", param, "*", IsParameterSet(param, "CenterPoint_X", "*"));
            paramList.Add("double", "CenterPoint_Y", param, "*", IsParameterSet(param, "CenterPoint_Y", "*"));
            paramList.Add("double", "CenterPoint_Z", param, "*", IsParameterSet(param, "CenterPoint_Z", "*"));

            return paramList;
        }
    }

    /// <summary>
    /// Emits one Coupling.Decouple call whose only argument is the DecoupleMode enum.
    /// </summary>
    class MotionMoveDecouple : MotionCommandBase
    {
        public MotionMoveDecouple(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var paramList = GetParameter(this.WizardCommand);

            var sb = new StringBuilder();

            sb.Append(string.Format("{0}.Coupling.Decouple({1});", Name, paramList));
            sb.Append("\n");

            return sb.ToString();
        }

        protected ParameterList GetParameter(WizardCommand wizardCommand)
        {
            var param = this.WizardCommand.Parameters;

            var paramList = new ParameterList();
            paramList.Add("MCGeoDecoupleModes", "DecoupleMode", param, "*");

            return paramList;
        }
    }

    /// <summary>
    /// Builds a linear move: the shared prefix, followed by MoveLinear.Start with X, Y and Z
    /// targets.
    /// </summary>
    class MotionMoveLinear : MotionMoveBase
    {
        public MotionMoveLinear(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var param = GetWizParameter();

            // GetParameter calls GetWizParameter again and uses the recomputed underscore keys
            // from it.
            var paramList = GetParameter(this.WizardCommand);

            var sb = new StringBuilder();

            sb.Append(ToMotionAPI_MotionMoveBase(param, true));

            sb.Append(string.Format("{0}.MoveLinear.Start({1});", Name, paramList));
            sb.Append("\n");

            return sb.ToString();
        }

        /// <summary>
        /// The argument list matches the 2D circle list except for the targets: X, Y and Z target
        /// positions take the place of the plane, center and angle entries.
        /// </summary>
        protected ParameterList GetParameter(WizardCommand wizardCommand)
        {
            var param = GetWizParameter();
            int _function = GetIntParameter(param, "_function", -1);
            bool hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

            var paramList = new ParameterList();
            paramList.Add("MCGeoPositioningModes", "PosMode", param, "-1");
            paramList.Add("MCGeoPathBlockEnd", "_syncFunction", param, "-1");
            paramList.Add("double", "Speed", param, "*");
            paramList.Add("double", "Parameter", param, "*", _function == 5);
            paramList.Add("double", "Parameter2", param, "*", _function == 3);
            paramList.Add("double", "Parameter", param, "*", _function == 2 || _function == 3);
            paramList.Add("double", "TargetPositionX", param, "*");
            paramList.Add("double", "TargetPositionY", param, "*");
            paramList.Add("double", "TargetPositionZ", param, "*");
            paramList.Add("double", "OrientationX", param, "*", hasOrientation);
            paramList.Add("double", "OrientationY", param, "*", hasOrientation);
            paramList.Add("double", "OrientationZ", param, "*", hasOrientation);

            return paramList;
        }
    }

    /// <summary>
    /// Builds an orientation move. Its block end comes from MCGeoMoveOrientationBlockEnd, and the
    /// call also carries acceleration and jerk arguments.
    /// </summary>
    class MotionMoveOrientation : MotionMoveBase
    {
        public MotionMoveOrientation(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var param = GetWizParameter();

            var paramList = GetParameter(this.WizardCommand);

            var sb = new StringBuilder();

            sb.Append(ToMotionAPI_MotionMoveBase(param, true));

            sb.Append(string.Format("{0}.MoveOrientation.Start({1});", Name, paramList));
            sb.Append("\n");

            return sb.ToString();
        }

        protected ParameterList GetParameter(WizardCommand wizardCommand)
        {
            var param = GetWizParameter();
            int _function = GetIntParameter(param, "_function", -1);
            bool hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

            var paramList = new ParameterList();
            paramList.Add("MCGeoPositioningModes", "PosMode", param, "-1");
            // Unlike the path moves, this passes the clamped _function rather than _syncFunction,
            // so SyncOrientation does not change the block-end value here.
            paramList.Add("MCGeoMoveOrientationBlockEnd", "_function", param, "-1");
            paramList.Add("double", "Speed", param, "*");
            paramList.Add("double", "Acceleration", param, "*");
            paramList.Add("double", "Jerk", param, "*");
            paramList.Add("double", "Parameter", param, "*", _function == 2 || _function == 3);
            paramList.Add("double", "DestinationWindow", param, "*", _function == 3);
            paramList.Add("double", "OrientationX", param, "*", hasOrientation);
            paramList.Add("double", "OrientationY", param, "*", hasOrientation);
            paramList.Add("double", "OrientationZ", param, "*", hasOrientation);

            return paramList;
        }
    }

    /// <summary>
    /// Builds a point-to-point move, MovePtp.Start, using the MCGeoMovePtpBlockEnd enum for the
    /// block-end value.
    /// </summary>
    class MotionMovePtp : MotionMoveBase
    {
        public MotionMovePtp(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var param = GetWizParameter();

            var paramList = GetParameter(this.WizardCommand);

            var sb = new StringBuilder();

            // Slope is false, so no Acceleration assignment is written for PTP moves. The event
            // lines and sync-axis lines are still written.
            sb.Append(ToMotionAPI_MotionMoveBase(param, false));

            sb.Append(string.Format("{0}.MovePtp.Start({1});", Name, paramList));
            sb.Append("\n");

            return sb.ToString();
        }

        protected ParameterList GetParameter(WizardCommand wizardCommand)
        {
            var param = GetWizParameter();
            int _function = GetIntParameter(param, "_function", -1);
            bool hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

            var paramList = new ParameterList();
            paramList.Add("MCGeoPositioningModes", "PosMode", param, "-1");
            // There is no Parameter entry with a _function == 5 flag in this list. Only Parameter2
            // (flag true for 3) and Parameter (flag true for 2 or 3) follow Speed.
            paramList.Add("MCGeoMovePtpBlockEnd", "_syncFunction", param, "-1");
            paramList.Add("double", "Speed", param, "*");
            paramList.Add("double", "Parameter2", param, "*", _function == 3);
            paramList.Add("double", "Parameter", param, "*", _function == 2 || _function == 3);
            paramList.Add("double", "TargetPositionX", param, "*");
            paramList.Add("double", "TargetPositionY", param, "*");
            paramList.Add("double", "TargetPositionZ", param, "*");
            paramList.Add("double", "OrientationX", param, "*", hasOrientation);
            paramList.Add("double", "OrientationY", param, "*", hasOrientation);
            paramList.Add("double", "OrientationZ", param, "*", hasOrientation);

            return paramList;
        }
    }

    /// <summary>
    /// Builds a spline move through up to six spline points. Whether the Z and U coordinates are
    /// added depends on which axes the hardware group has.
    /// </summary>
    class MotionMoveSpline : MotionMoveBase
    {
        public MotionMoveSpline(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var param = GetWizParameter();

            var paramList = GetParameter(this.WizardCommand);

            var sb = new StringBuilder();

            sb.Append(ToMotionAPI_MotionMoveBase(param, true));

            sb.Append(string.Format("{0}.MoveSpline.Start({1});", Name, paramList));
            sb.Append("\n");

            return sb.ToString();
        }

        protected ParameterList GetParameter(WizardCommand wizardCommand)
        {
            var param = GetWizParameter();
            // Both a missing SplineNumber and an explicit 0 end up as 6, and that number is added
            // as the first argument with no conversion beyond Convert.ToString.
            int SplineNumber = GetIntParameter(param, "SplineNumber", 0); // may be wrong -> 0
            if (SplineNumber == 0)
                SplineNumber = 6; // default
            int Start = GetIntParameter(param, "Start", -1);
            int Stop = GetIntParameter(param, "Stop", -1);
            int _function = GetIntParameter(param, "_function", -1);
            bool isXYZOrientationSpecific = GetBoolParameter(param, "_isXYZ", false);

            var paramList = new ParameterList();
            paramList.Add(Convert.ToString(SplineNumber));
            paramList.Add("MCGeoPositioningModes", "PosMode", param, "-1");
            paramList.Add("MCGeoPathBlockEnd", "_syncFunction", param, "-1");
            paramList.Add("MCGeoMoveSplineBlockTransitions", "Start", param, "-1");
            paramList.Add("MCGeoMoveSplineBlockTransitions", "Stop", param, "-1");
            paramList.Add("double", "Speed", param, "*");
            paramList.Add("double", "Parameter", param, "*", _function == 5);
            paramList.Add("double", "Parameter2", param, "*", _function == 3);
            paramList.Add("double", "Parameter", param, "*", _function == 2 || _function == 3);
            // The start-position flags are true only when Start == 1, and the stop-position flags
            // only when Stop == 1. The Z entries also need _isXYZ.
            paramList.Add("double", "StartPositionX", param, "*", Start == 1);
            paramList.Add("double", "StartPositionY", param, "*", Start == 1);
            paramList.Add("double", "StartPositionZ", param, "*", Start == 1 && isXYZOrientationSpecific);
            paramList.Add("double", "StopPositionX", param, "*", Stop == 1);
            paramList.Add("double", "StopPositionY", param, "*", Stop == 1);
            paramList.Add("double", "StopPositionZ", param, "*", Stop == 1 && isXYZOrientationSpecific);

            // The group is looked up by this command's Name. The Z axis is checked at index 3 of
            // that group and the U axis at index 4, and each result sets the flag for the matching
            // coordinate of all six points.
            var group = HardwareConfig.GetAxisGroupByName(Name);
            bool hasZ = HardwareConfig.GetAxis(group.Name, 3) != null;
            bool hasU = HardwareConfig.GetAxis(group.Name, 4) != null;
            // Each of the six points adds X, Y, Z, U, V and W in that order. Only the Z and U
            // entries carry a flag.
            for (int i = 1; i <= 6; i++)
            {
                paramList.Add("double", "SplinePositionX" + i.ToString(), param, "*");
                paramList.Add("double", "SplinePositionY" + i.ToString(), param, "*");
                paramList.Add("double", "SplinePositionZ" + i.ToString(), param, "*", hasZ);
                paramList.Add("double", "SplinePositionU" + i.ToString(), param, "*", hasU);
                paramList.Add("double", "SplinePositionV" + i.ToString(), param, "*");
                paramList.Add("double", "SplinePositionW" + i.ToString(), param, "*");
            }

            return paramList;
        }
    }

    /// <summary>
    /// Passes true as the extra third constructor argument of MotionPowerBase.
    /// </summary>
    class MotionPower : MotionPowerBase
    {
        public MotionPower(Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand, true)
        {
        }
    }
}
