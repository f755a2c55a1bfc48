/*
 * Produces a single Coupling.Decouple call on the group Name whose only argument is DecoupleMode,
 * written through the MCGeoDecoupleModes type with '*' as its wildcard.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionMoveDecouple : MotionCommandBase
  {
    public MotionMoveDecouple(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    public override string ToMotionAPI()
    {
      ParameterList parameter = GetParameter(WizardCommand);
      StringBuilder builder = new StringBuilder();

      builder.Append(String.Format("{0}.Coupling.Decouple({1});", Name, parameter));
      builder.Append("\n");

      return builder.ToString();
    }

    /// <summary>
    /// Returns a fresh list each call; ToMotionAPI formats it straight into the Decouple call, so
    /// adding entries here changes that call's arguments directly.
    /// </summary>
    protected ParameterList GetParameter(WizardCommand wizardCommand)
    {
      Dictionary<string, string> param = WizardCommand.Parameters;

      ParameterList parameter = new ParameterList();

      parameter.Add("MCGeoDecoupleModes", "DecoupleMode", param, "*");

      return parameter;
    }
  }
}
