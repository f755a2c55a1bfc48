/*
 * Produces a single Coupling.Couple call on the group Name from the wizard parameters.
 * GetParameter builds the argument list in a fixed order: three mode and type entries, six
 * CoupleID slots, six Offset slots, then the optional centre point coordinates.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionMoveCouple : MotionCommandBase
  {
    public MotionMoveCouple(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    public override string ToMotionAPI()
    {
      ParameterList parameter = GetParameter(WizardCommand);
      StringBuilder builder = new StringBuilder();

      builder.Append(String.Format("{0}.Coupling.Couple({1});", Name, parameter));
      builder.Append("\n");

      return builder.ToString();
    }

    protected ParameterList GetParameter(WizardCommand wizardCommand)
    {
      Dictionary<string, string> param = WizardCommand.Parameters;

      ParameterList parameter = new ParameterList();

      parameter.Add("MCGeoPositioningModes", "Mode", param, "*");
      parameter.Add("MCGeoCoupleTypes", "Type", param, "*");
      parameter.Add("MCGeoCoupleModes", "CoupleMode", param, "*");

      // CoupleID
      for (int i = 0; i < 6; i++)
      {
        // All six slots are always added so positions stay fixed; a set CoupleID_n becomes its
        // value with .ObjectID appended, so Axis2 gives Axis2.ObjectID, and one that
        // IsParameterSet rejects against "0" is passed as 0.
        String attrCoupleID = String.Format("CoupleID_{0}", i);
        Boolean isAttribSet = IsParameterSet(param, attrCoupleID, "0");
        parameter.Add(isAttribSet ? String.Format("{0}.ObjectID", param[attrCoupleID]) : "0");
      }

      // Offset
      for (int i = 0; i < 6; i++)
      {
        // An Offset_n that is unset or exactly "0" is sent as a single space, holding its slot
        // without a value.
        String attrOffset = String.Format("Offset_{0}", i);
        Boolean isAttribSet = IsParameterSet(param, attrOffset, "*") && !param[attrOffset].Equals("0");
        parameter.Add(isAttribSet ? param[attrOffset] : " ");
      }

      parameter.Add("double", "CenterPoint_X", param, "*", IsParameterSet(param, "CenterPoint_X", "*"));
      parameter.Add("double", "CenterPoint_Y", param, "*", IsParameterSet(param, "CenterPoint_Y", "*"));
      parameter.Add("double", "CenterPoint_Z", param, "*", IsParameterSet(param, "CenterPoint_Z", "*"));

      return parameter;
    }
  }
}
