/*
 * Generates the motion API text for an orientation move: the shared preamble with slope enabled,
 * then one MoveOrientation.Start on the group Name built by GetParameter.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionMoveOrientation : MotionMoveBase
  {
    public MotionMoveOrientation(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    public override string ToMotionAPI()
    {
      Dictionary<string, string> param = GetWizParameter();
      ParameterList parameter = GetParameter(WizardCommand);
      StringBuilder builder = new StringBuilder();

      builder.Append(ToMotionAPI_MotionMoveBase(param, true));
      builder.Append(String.Format("{0}.MoveOrientation.Start({1});", Name, parameter));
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
      // Unlike the path moves, the block end uses the raw _function, not _syncFunction, so
      // SyncOrientation does not shift it here.
      parameter.Add("MCGeoMoveOrientationBlockEnd", "_function", param, "-1");
      parameter.Add("double", "Speed", param, "*");
      // Acceleration and Jerk go into the argument list here, alongside the separate
      // Slope.Acceleration line the preamble may emit.
      parameter.Add("double", "Acceleration", param, "*");
      parameter.Add("double", "Jerk", param, "*");

      // Function 2 or 3 enables Parameter and only 3 adds DestinationWindow; orientation values
      // depend on an orientation key being present.
      parameter.Add("double", "Parameter", param, "*", function == 2 || function == 3);
      parameter.Add("double", "DestinationWindow", param, "*", function == 3);

      parameter.Add("double", "OrientationX", param, "*", hasOrientation);
      parameter.Add("double", "OrientationY", param, "*", hasOrientation);
      parameter.Add("double", "OrientationZ", param, "*", hasOrientation);

      return parameter;
    }

  }
}
