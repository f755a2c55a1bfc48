/*
 * Generates the motion API text for a linear move: the shared preamble from MotionMoveBase with
 * slope enabled, followed by one MoveLinear.Start on the group Name whose arguments GetParameter
 * builds from the derived wizard values.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionMoveLinear : MotionMoveBase
  {
    public MotionMoveLinear(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    public override string ToMotionAPI()
    {
      Dictionary<string, string> param = GetWizParameter();
      // The move list is built before the preamble rewrites the event and output wildcards; it
      // reads none of those three keys, so the order does not change its content.
      ParameterList parameter = GetParameter(WizardCommand);
      StringBuilder builder = new StringBuilder();

      builder.Append(ToMotionAPI_MotionMoveBase(param, true));
      builder.Append(String.Format("{0}.MoveLinear.Start({1});", Name, parameter));
      builder.Append("\n");

      return builder.ToString();
    }

    protected ParameterList GetParameter(WizardCommand wizardCommand)
    {
      Dictionary<string, string> param = GetWizParameter();
      int function = GetIntParameter(param,"_function", -1);
      Boolean hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

      ParameterList parameter = new ParameterList();
      parameter.Add("MCGeoPositioningModes", "PosMode", param, "-1");
      parameter.Add("MCGeoPathBlockEnd", "_syncFunction", param, "-1");
      parameter.Add("double", "Speed", param, "*");

      // Function 5 enables the first Parameter entry, 3 enables Parameter2, and 2 or 3 enable the
      // second; target X, Y and Z carry no condition, while orientation values need an orientation
      // key.
      parameter.Add("double", "Parameter", param, "*", function == 5);
      parameter.Add("double", "Parameter2", param, "*", function == 3);
      parameter.Add("double", "Parameter", param, "*", function == 2 || function == 3);

      parameter.Add("double", "TargetPositionX", param, "*");
      parameter.Add("double", "TargetPositionY", param, "*");
      parameter.Add("double", "TargetPositionZ", param, "*");

      parameter.Add("double", "OrientationX", param, "*", hasOrientation);
      parameter.Add("double", "OrientationY", param, "*", hasOrientation);
      parameter.Add("double", "OrientationZ", param, "*", hasOrientation);

      return parameter;
    }
  }
}
