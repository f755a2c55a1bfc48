/*
 * Generates state-transition script for every motion-control axis and every geometry or techno
 * axis group in the hardware configuration, selected by StateLabelNumber. Objects are listed axes
 * first, then groups, each ordered by ObjectNumber, and each emitted line is indented by four
 * spaces. 2521 disables objects, 4024 stops them, and 4023 runs three passes over all objects in
 * turn: stop, disable, then wait.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.Global
{
  class MotionState : MotionCommandBase
  {
    public MotionState(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
      : base(hardwareConfig, wizardCommand)
    { }

    /// <summary>
    /// Keeps only axes whose Info.IsMC is true, ordered by ObjectNumber.
    /// </summary>
    private IEnumerable<IAxis> GetMCAxisList()
    {
      return HardwareConfig.GetAxisList().Where(ax => ax.Info.IsMC).OrderBy(ax => ax.ObjectNumber);
    }

    private IEnumerable<IAxisGroup> GetMCAxisGroupList()
    {
      return HardwareConfig.GetAxisGroupList().Where(g => g.IsGeo || g.IsTechno).OrderBy(g => g.ObjectNumber);
    }

    /// <summary>
    /// Axis names precede group names; the second Where filters repeat those already applied by the
    /// list methods, so they remove nothing.
    /// </summary>
    private List<String> GetAllObjects()
    {
      List<String> allObjects = new List<String>();
      allObjects.AddRange(GetMCAxisList().Where(ax => ax.Info.IsMC).Select(ax => ax.Name));
      allObjects.AddRange(GetMCAxisGroupList().Where(g => g.IsGeo || g.IsTechno).Select(g => g.Name));
      return allObjects;
    }

    public override string ToMotionAPI()
    {
      Dictionary<string, string> param = WizardCommand.Parameters;
      StringBuilder builder = new StringBuilder();

      // A missing label gives -1 and, like any value other than 2521, 4023 or 4024, ends in
      // ArgumentException.
      int stateLabelNumber = GetIntParameter(param, "StateLabelNumber", -1);

      List<String> allObjects = GetAllObjects();
      switch (stateLabelNumber)
      {
        case 2521:
          // MCSetSafeState: no atributes
          ParameterList forceDisableParameter = new ParameterList();
          // Each object that is neither inactive nor disabled gets ForceDisable with the Option
          // mode; one guarded if block is emitted per object.
          forceDisableParameter.Add("MCStateTransitionDisableModes", "Option", param, "-1");
          foreach (string objName in allObjects)
          {
            builder.Append(String.Format("    if !{0}.State.IsInactive and !{0}.State.IsDisabled then", objName));
            builder.Append("\n");
            builder.Append(String.Format("        {0}.State.ForceDisable({1});", objName, forceDisableParameter));
            builder.Append("\n");
            builder.Append("    end_if");
            builder.Append("\n");
          }
          break;

        case 4023:
          // MCEmergencyStop: no atributes
          // ForceStop
          ParameterList forceStopParameter = new ParameterList();
          forceStopParameter.Add("MCStateTransitionStopModes", "Option", param, "-1");
          // The same stop block is generated for 4024; here it is only the first of three passes.
          foreach (string objName in allObjects)
          {
            builder.Append(String.Format("    if !{0}.State.IsRunning and !{0}.State.IsSuspended then", objName));
            builder.Append("\n");
            builder.Append(String.Format("        {0}.State.ForceStop({1});", objName, forceStopParameter));
            builder.Append("\n");
            builder.Append("    end_if");
            builder.Append("\n");
          }

          // ForceDisable (>= Standstill)
          foreach (string objName in allObjects)
          {
            // The disable pass sends ForceDisable without arguments, unlike 2521, and follows
            // every object's stop block, so in the script all stops are issued before any disable.
            builder.Append(String.Format("    when {0}.State.OperatingState < 7 continue;", objName));
            builder.Append("\n");
            builder.Append(String.Format("    if !{0}.State.IsInactive and !{0}.State.IsDisabled then", objName));
            builder.Append("\n");
            builder.Append(String.Format("        {0}.State.ForceDisable();", objName));
            builder.Append("\n");
            builder.Append("    end_if");
            builder.Append("\n");
          }

          // Wait for every object to be inactive or disabled
          foreach (string objName in allObjects)
          {
            // One wait line per object follows all disable blocks, accepting inactive, disabled or
            // disabled-with-error.
            builder.Append(String.Format("    when {0}.State.IsInactive or {0}.State.IsDisabled or {0}.State.IsDisabledError continue;", objName));
            builder.Append("\n");
          }
          break;

        case 4024:
          // MCQuickStop: no atributes
          ParameterList quickStopParameter = new ParameterList();
          // Same guard and ForceStop call as the first pass of 4023, but nothing further is
          // emitted.
          quickStopParameter.Add("MCStateTransitionStopModes", "Option", param, "-1");
          foreach (string objName in allObjects)
          {
            builder.Append(String.Format("    if !{0}.State.IsRunning and !{0}.State.IsSuspended then", objName));
            builder.Append("\n");
            builder.Append(String.Format("        {0}.State.ForceStop({1});", objName, quickStopParameter));
            builder.Append("\n");
            builder.Append("    end_if");
            builder.Append("\n");
          }
          break;

        default:
          throw new ArgumentException();
      }

      return builder.ToString();
    }
  }
}
