/*
 * Turns a group wizard command into motion API text. StateLabelNumber 4120 emits one AddSyncAxis
 * call and 4121 one RemoveSyncAxis call on the group Name, each taking its axis from
 * AxisNameInnerText; any other label returns MotionGroupBase's text unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionGroup : MotionGroupBase
  {
    public MotionGroup(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    public override string ToMotionAPI()
    {
      Dictionary<string, string> param = WizardCommand.Parameters;
      StringBuilder builder = new StringBuilder();
      ParameterList parameter;

      // A missing label reads as -1, which matches neither sync case and so takes the base path.
      int stateLabelNumber = GetIntParameter(param,"StateLabelNumber", -1);
      switch (stateLabelNumber)
      {
        case 4120:
          // SyncOn
          parameter = new ParameterList();
          parameter.Add("pointer", "AxisNameInnerText", param, "*");
          builder.Append(String.Format("{0}.AddSyncAxis({1});", Name, parameter));
          builder.Append("\n");
          break;

        case 4121:
          // SyncOff
          parameter = new ParameterList();
          parameter.Add("pointer", "AxisNameInnerText", param, "*");
          builder.Append(String.Format("{0}.RemoveSyncAxis({1});", Name, parameter));
          builder.Append("\n");
          break;

        default:
          // The base output is used only here, so the two sync cases produce their single line
          // instead of the base text, not in addition to it.
          builder.Append(base.ToMotionAPI());
          break;
      }

      return builder.ToString();
    }
  }
}
