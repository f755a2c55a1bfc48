/*
 * Shared groundwork for the geometry move commands. GetWizParameter reads Function, Event, Output,
 * AxisSystem and the orientation keys, derives clamped and combined values, and writes them back
 * into the same dictionary under underscore-prefixed keys. ToMotionAPI_MotionMoveBase then emits
 * the lines that precede a move: an optional slope acceleration, synchronous event and output
 * actions, and up to three single-axis synchronous starts. The circle, linear, orientation, PTP
 * and spline commands call GetWizParameter first and pass its dictionary on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  abstract class MotionMoveBase : MotionCommandBase
  {
    protected MotionMoveBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }

    /// <summary>
    /// Returns newline-terminated lines addressed to Name; it rewrites three wildcard entries in
    /// the dictionary it is given, so the caller's dictionary changes too.
    /// </summary>
    protected string ToMotionAPI_MotionMoveBase(Dictionary<string, string> param, Boolean slope)
    {
      int function = GetIntParameter(param, "Function", -1);
      int eventValue = GetIntParameter(param, "Event", -1);
      int output = GetIntParameter(param, "Output", -1);

      int axisSystem = GetIntParameter(param, "AxisSystem", -1);
      Boolean hasOrientation = param.ContainsKey("OrientationX") || param.ContainsKey("OrientationY") || param.ContainsKey("OrientationZ");
      Boolean isSyncOrientation = param.ContainsKey("SyncOrientation") && param["SyncOrientation"].Equals("True");
      Boolean isXYZ;
      if (!hasOrientation)
      {
        isXYZ = axisSystem / 1000 == 3;
      }
      else
      {
        isXYZ =true;
      }

      int syncFunction = function;
      switch (function)
      {
        // Circle moves cap Event and Output at 3, splines leave them as read, and any other
        // Function caps them at 2; Math.Min keeps a missing key's -1, so its action is still
        // skipped below. Example: Function 1 with Event 5 gives 2.
        case 2:
          // circle
          eventValue = Math.Min(eventValue, 3);
          output = Math.Min(output, 3);
          break;

        case 3:
          // spline
          break;

        default:
          eventValue = Math.Min(eventValue, 2);
          output = Math.Min(output, 2);
          break;
      }

      if ((function > 0) && (function < 4) & hasOrientation && isSyncOrientation)
      {
        syncFunction = syncFunction + 5;
      }

      StringBuilder builder = new StringBuilder();
      if (slope && IsParameterSet(param, "Acceleration", "*"))
      {
        builder.Append(String.Format("{0}.Slope.Acceleration := {1};", Name, param["Acceleration"]));
        builder.Append("\n");
      }

      // Before the SetFlag and ModifyOutputs lines read them, an exact '*' in these three entries
      // becomes INT_MAX_VALUE; the change stays in the dictionary after return.
      ReplaceWildcard("EventNumber", param, "*", "INT_MAX_VALUE");
      ReplaceWildcard("OutputMask", param, "*", "INT_MAX_VALUE");
      ReplaceWildcard("OutputLevel", param, "*", "INT_MAX_VALUE");

      // The clamped value selects the condition code through GetApiCode; -1 from a missing Event
      // skips the SetFlag line.
      if (eventValue > -1)
      {
        ParameterList parameter = new ParameterList();
        parameter.Add(GetApiCode("MCGeoSynchronousActionCondition", eventValue));
        parameter.Add("int", "EventNumber", param, "*");
        builder.Append(String.Format("{0}.SynchronousAction.SetFlag({1});", Name, parameter));
        builder.Append("\n");
      }
      if (output > -1)
      {
        ParameterList parameter = new ParameterList();
        parameter.Add(GetApiCode("MCGeoSynchronousActionCondition", output));
        parameter.Add("int", "OutputMask", param, "*");
        parameter.Add("int", "OutputLevel", param, "*");
        builder.Append(String.Format("{0}.SynchronousAction.ModifyOutputs({1});", Name, parameter));
        builder.Append("\n");
      }

      // Checks AxisName1InnerText to AxisName3InnerText and emits one MoveSynchronous.Start per
      // non-empty name with the matching TargetPosition; only AxisName2InnerText set gives one
      // call using TargetPosition2.
      for (int i = 1; i <= 3; i++)
      {
        String attributeAxisName = String.Format("AxisName{0}InnerText", i);
        String attributeTargetPosition = String.Format("TargetPosition{0}", i);
        if (param.ContainsKey(attributeAxisName) && !param[attributeAxisName].Equals(""))
        {
          ParameterList parameter = new ParameterList();
          parameter.Add(param[attributeAxisName]);
          parameter.Add("MCGeoPositioningModes", "PosMode", param, "-1");
          parameter.Add("double", attributeTargetPosition, param, "*");
          builder.Append(String.Format("{0}.MoveSynchronous.Start({1});", Name, parameter));
          builder.Append("\n");
        }
      }

      return builder.ToString();
    }

    /// <summary>
    /// Replaces a value only on an exact match with wildcard; a missing key or any other value is
    /// left as it is.
    /// </summary>
    private void ReplaceWildcard(String name, Dictionary<String, String> allParams, String wildcard, String newValue)
    {
      if (allParams.ContainsKey(name) && allParams[name].Equals(wildcard))
      {
        allParams[name] = newValue;
      }
    }

    /// <summary>
    /// Returns the very dictionary from WizardCommand.Parameters after adding the derived entries,
    /// so callers read _function, _hasOrientation, _isXYZ and _syncFunction back with
    /// GetIntParameter and GetBoolParameter.
    /// </summary>
    protected Dictionary<string, string> GetWizParameter()
    {
      Dictionary<string, string> param = WizardCommand.Parameters;

      int function = GetIntParameter(param, "Function", -1);
      int eventValue = GetIntParameter(param, "Event", -1);
      int output = GetIntParameter(param, "Output", -1);

      int axisSystem = GetIntParameter(param, "AxisSystem", -1);
      Boolean hasOrientation = param.ContainsKey("OrientationX") || param.ContainsKey("OrientationY") || param.ContainsKey("OrientationZ");
      Boolean isSyncOrientation = param.ContainsKey("SyncOrientation") && param["SyncOrientation"].Equals("True");
      // AxisSystem uses integer division: 3001 gives 3 and so XYZ, 2001 gives 2, and a missing
      // key's -1 gives 0; any orientation key forces true.
      Boolean isXYZ = hasOrientation || axisSystem / 1000 == 3;

      int syncFunction = function;
      switch (function)
      {
        case 2:
          // circle
          eventValue = Math.Min(eventValue, 3);
          output = Math.Min(output, 3);
          break;

        case 3:
          // spline
          break;

        default:
          eventValue = Math.Min(eventValue, 2);
          output = Math.Min(output, 2);
          break;
      }

      // Functions 1 to 3 with an orientation key and SyncOrientation exactly "True" add 5, so 2
      // becomes 7; otherwise _syncFunction equals Function.
      if ((function > 0) && (function < 4) & hasOrientation && isSyncOrientation)
      {
        syncFunction = syncFunction + 5;
      }

      // Dictionary.Add throws ArgumentException when a key already exists, so these underscore
      // keys must be absent when this runs; booleans below are stored as "True" or "False".
      param.Add("_function",System.Convert.ToString(function));
      param.Add("_event",System.Convert.ToString(eventValue));
      param.Add("_output",System.Convert.ToString(output));

      param.Add("_axisSystem", System.Convert.ToString(axisSystem));
      param.Add("_hasOrientation", System.Convert.ToString(hasOrientation));
      param.Add("_isXYZ", System.Convert.ToString(isXYZ)); ;
      param.Add("_syncFunction",System.Convert.ToString(syncFunction));

      return param;
    }
  }
}
