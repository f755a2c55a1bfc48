/*
 * Generates the motion API text for a spline move: the shared preamble with slope enabled, then
 * one MoveSpline.Start on the group Name. GetParameter orders the arguments as spline count, modes
 * and transitions, speed and parameters, optional start and stop points, and six fixed spline
 * points whose Z and U coordinates depend on which axes the hardware configuration gives the
 * group.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionMoveSpline : MotionMoveBase
  {
    public MotionMoveSpline(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    public override string ToMotionAPI()
    {
      Dictionary<string, string> param = GetWizParameter();
      ParameterList parameter = GetParameter(WizardCommand);
      StringBuilder builder = new StringBuilder();

      builder.Append(ToMotionAPI_MotionMoveBase(param, true));
      builder.Append(String.Format("{0}.MoveSpline.Start({1});", Name, parameter));
      builder.Append("\n");

      return builder.ToString();
    }

    protected ParameterList GetParameter(WizardCommand wizardCommand)
    {
      Dictionary<string, string> param = GetWizParameter();
      // A missing SplineNumber, or 0, becomes 6, matching the six point slots listed below; any
      // other value is passed as read.
      int splineNumber = GetIntParameter(param, "SplineNumber", 0);
      if (splineNumber == 0)
      {
        splineNumber = 6;
      }
      int start = GetIntParameter(param, "Start", -1);
      int stop = GetIntParameter(param, "Stop", -1);
      int function = GetIntParameter(param, "_function", -1);
      Boolean isXYZ = GetBoolParameter(param, "_isXYZ", false);

      ParameterList parameter = new ParameterList();

      parameter.Add(System.Convert.ToString(splineNumber));

      parameter.Add("MCGeoPositioningModes", "PosMode", param, "-1");
      parameter.Add("MCGeoPathBlockEnd", "_syncFunction", param, "-1");
      parameter.Add("MCGeoMoveSplineBlockTransitions", "Start", param, "-1");
      parameter.Add("MCGeoMoveSplineBlockTransitions", "Stop", param, "-1");

      parameter.Add("double", "Speed", param, "*");

      parameter.Add("double", "Parameter", param, "*", function == 5);
      parameter.Add("double", "Parameter2", param, "*", function == 3);
      parameter.Add("double", "Parameter", param, "*", function == 2 || function == 3);

      // Start or Stop equal to 1 enables that point's X and Y; Z also needs _isXYZ, so Start 1
      // with AxisSystem 2001 and no orientation keys gives X and Y only.
      parameter.Add("double", "StartPositionX", param, "*", start == 1);
      parameter.Add("double", "StartPositionY", param, "*", start == 1);
      parameter.Add("double", "StartPositionZ", param, "*", start == 1 & isXYZ);

      parameter.Add("double", "StopPositionX", param, "*", stop == 1);
      parameter.Add("double", "StopPositionY", param, "*", stop == 1);
      parameter.Add("double", "StopPositionZ", param, "*", stop == 1 & isXYZ);

      // Axis indices 3 and 4 of the group, looked up by Name, decide whether the Z and U
      // coordinates of every spline point take part.
      IAxisGroup axisGroup = HardwareConfig.GetAxisGroupByName(Name);
      Boolean hasZAxis = HardwareConfig.GetAxis(axisGroup.Name, 3) != null;
      Boolean hasUAxis = HardwareConfig.GetAxis(axisGroup.Name, 4) != null;

      // Six points with six coordinates each give 36 entries; X, Y, V and W carry no condition.
      for (int i = 1; i <= 6; i++)
      {
        parameter.Add("double", "SplinePositionX" + i.ToString(), param, "*");
        parameter.Add("double", "SplinePositionY" + i.ToString(), param, "*");
        parameter.Add("double", "SplinePositionZ" + i.ToString(), param, "*", hasZAxis);
        parameter.Add("double", "SplinePositionU" + i.ToString(), param, "*", hasUAxis);
        parameter.Add("double", "SplinePositionV" + i.ToString(), param, "*");
        parameter.Add("double", "SplinePositionW" + i.ToString(), param, "*");
      }

      return parameter;
    }
  }
}
