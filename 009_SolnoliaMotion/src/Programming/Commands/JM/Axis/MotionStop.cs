/*
 * Emits the stop statement for an axis, chosen by the Function parameter. 0 stops at maximum
 * deceleration, 1 stops on the programmed ramp after optionally setting Slope.Deceleration, and 2
 * issues a quick stop after optionally setting the stop ramp time. Any other value throws
 * ApplicationException, and every emitted block ends in a line feed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
  internal class MotionStop : MotionCommandBase
  {
    public MotionStop(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
      : base(hardwareConfig, wizardCommand)
    {
    }
    public override string ToMotionAPI()
    {
      Dictionary<string, string> param = WizardCommand.Parameters;
      var s = new StringBuilder();

      int function = GetIntParameter(param, "Function", -1);

      switch (function)
      {
        case 0:
          s.Append(string.Format("{0}.Stop(StopModes.MaxDeceleration);", Name));
          break;
        case 1:
          var e = new ParameterList();
          // A Deceleration of "*" counts as unset, and the setter line is emitted only when a real
          // value was added.
          e.Add("double", "Deceleration", param, "*");
		  if (e.HasValues)
		  {
            s.AppendLine(string.Format("{0}.Mechanism.Slope.Deceleration := {1};", Name, e));
          }
          s.Append(string.Format("{0}.Stop(StopModes.ProgDeceleration);", Name));
          break;
        case 2:
          if (IsParameterSet(param, "Deceleration", "*"))
          {
            // Here the raw dictionary text is inserted as it is, without going through
            // ParameterList.
            s.Append(string.Format("{0}.Mechanism.Limitations.StopRampTime := {1};", Name, param["Deceleration"]));
            s.Append("\n");
          }
          s.Append(string.Format("{0}.Power.QuickStop();", Name));
          break;
        default:
          throw new System.ApplicationException();
      }

      s.Append("\n");

      return s.ToString();
    }
  }
}
