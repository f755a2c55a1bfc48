/*
 * Generates the motion API text for a point-to-point move on the group Name: the shared preamble
 * with slope disabled, then one MovePtp.Start built by GetParameter.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionMovePtp : MotionMoveBase
  {
    public MotionMovePtp(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    public override string ToMotionAPI()
    {
      Dictionary<string, string> param = GetWizParameter();
      ParameterList parameter = GetParameter(WizardCommand);
      StringBuilder builder = new StringBuilder();

      // Passing false means no Slope.Acceleration line is emitted for this move even when
      // Acceleration is set; the event, output and single-axis lines still are.
      builder.Append(ToMotionAPI_MotionMoveBase(param, false));
      builder.Append(String.Format("{0}.MovePtp.Start({1});", Name, parameter));
      builder.Append("\n");

      return builder.ToString();
    }

    protected ParameterList GetParameter(WizardCommand wizardCommand)
    {
      Dictionary<string, string> param = GetWizParameter();
      int function = GetIntParameter(param, "_function", -1);
      Boolean hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

      ParameterList parameter = new ParameterList();

      parameter.Add("MCGeoPositioningModes", "PosMode", param, "-1");
      // The PTP block-end type takes _syncFunction, so Functions 1 to 3 with synchronised
      // orientation arrive shifted by 5.
      parameter.Add("MCGeoMovePtpBlockEnd", "_syncFunction", param, "-1");
      parameter.Add("double", "Speed", param, "*");

      // Only two of the three optional parameter entries exist here: Parameter2 for Function 3 and
      // Parameter for 2 or 3; Function 5 adds neither.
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
