/*
 * Generates the motion API text for a circular move on the group Name. ToMotionAPI takes the
 * derived dictionary from GetWizParameter, emits the shared preamble with slope enabled, then one
 * MoveCircle2D or MoveCircle3D start chosen by CircleMode. Both builders read the derived
 * _function, _hasOrientation, _isXYZ and _syncFunction entries to decide which optional arguments
 * take part.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionMoveCircle : MotionMoveBase
  {
    public MotionMoveCircle(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    public override string ToMotionAPI()
    {
      Dictionary<string, string> param = GetWizParameter();
      StringBuilder builder = new StringBuilder();

      builder.Append(ToMotionAPI_MotionMoveBase(param, true));

      // CircleMode 1 selects the 2D form and 2 the 3D form; a missing key (-1) or any other value
      // throws ApplicationException after the preamble is built but before any text is returned.
      int circleMode = GetIntParameter(param, "CircleMode", -1);
      switch (circleMode)
      {
        case 1:
          builder.Append(ToMotionAPI_Circle2D(param));
          break;

        case 2:
          builder.Append(ToMotionAPI_Circle3D(param));
          break;

        default:
          throw new ApplicationException();
      }

      return builder.ToString();
    }

    private string ToMotionAPI_Circle2D(Dictionary<string, string> param)
    {
      StringBuilder builder = new StringBuilder();

      int plane = GetIntParameter(param, "Plane", -1);
      int function = GetIntParameter(param, "_function", -1);
      Boolean hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

      ParameterList parameter = new ParameterList();
      parameter.Add("MCGeoPositioningModes", "PosMode", param, "-1");
      // The block-end argument comes from _syncFunction, so a Function with synchronised
      // orientation is already shifted by 5 here.
      parameter.Add("MCGeoPathBlockEnd", "_syncFunction", param, "-1");
      parameter.Add("MCGeoCoordinateSytemPlanes", "Plane", param, "-1");
      parameter.Add("double", "TravelAngle", param, "*");
      parameter.Add("double", "TargetPositionHelix", param, "*");
      parameter.Add("double", "Speed", param, "*");

      // The flags depend on _function: 5 enables the first Parameter entry, 3 enables Parameter2,
      // and 2 or 3 enable the second Parameter entry, so Function 3 adds Parameter2 and one
      // Parameter.
      parameter.Add("double", "Parameter", param, "*", function == 5);
      parameter.Add("double", "Parameter2", param, "*", function == 3);
      parameter.Add("double", "Parameter", param, "*", function == 2 || function == 3);

      // Each plane drops one centre coordinate: plane 1 excludes CenterPointZ, 2 excludes
      // CenterPointX and 3 excludes CenterPointY; any other value, including a missing -1, keeps
      // all three.
      parameter.Add("double", "CenterPointX", param, "*", !(plane == 2));
      parameter.Add("double", "CenterPointY", param, "*", !(plane == 3));
      parameter.Add("double", "CenterPointZ", param, "*", !(plane == 1));

      parameter.Add("double", "OrientationX", param, "*", hasOrientation);
      parameter.Add("double", "OrientationY", param, "*", hasOrientation);
      parameter.Add("double", "OrientationZ", param, "*", hasOrientation);

      builder.Append(String.Format("{0}.MoveCircle2D.Start({1});", Name, parameter));
      builder.Append("\n");

      return builder.ToString();
    }

    private string ToMotionAPI_Circle3D(Dictionary<string, string> param)
    {
      StringBuilder builder = new StringBuilder();

      int function = GetIntParameter(param, "_function", -1);
      Boolean isXYZ = GetBoolParameter(param, "_isXYZ", false);
      Boolean hasOrientation = GetBoolParameter(param, "_hasOrientation", false);

      ParameterList parameter = new ParameterList();
      parameter.Add("MCGeoPositioningModes", "PosMode", param, "-1");
      parameter.Add("MCGeoPathBlockEnd", "_syncFunction", param, "-1");
      parameter.Add("double", "Speed", param, "*");

      parameter.Add("double", "Parameter", param, "*", function == 5);
      parameter.Add("double", "Parameter2", param, "*", function == 3);
      parameter.Add("double", "Parameter", param, "*", function == 2 || function == 3);

      parameter.Add("double", "InterPointX", param, "*");
      parameter.Add("double", "InterPointY", param, "*");
      // The Z coordinates of the intermediate and target points depend on _isXYZ, which
      // GetWizParameter sets from orientation keys or an AxisSystem in the 3000s.
      parameter.Add("double", "InterPointZ", param, "*", isXYZ);

      parameter.Add("double", "TargetPositionX", param, "*");
      parameter.Add("double", "TargetPositionY", param, "*");
      parameter.Add("double", "TargetPositionZ", param, "*", isXYZ);

      parameter.Add("double", "OrientationX", param, "*", hasOrientation);
      parameter.Add("double", "OrientationY", param, "*", hasOrientation);
      parameter.Add("double", "OrientationZ", param, "*", hasOrientation);

      builder.Append(String.Format("{0}.MoveCircle3D.Start({1});", Name, parameter));
      builder.Append("\n");

      return builder.ToString();
    }
  }
}
