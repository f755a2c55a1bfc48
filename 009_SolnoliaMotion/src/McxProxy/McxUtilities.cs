using System;
using System.Diagnostics;
using Solnolia.Common.Hardware;
using static Solnolia.Common.SpecialOptions;
using SpecialOptions = Solnolia.Common.SpecialOptions;
using Solnolia.Motion.Properties;

namespace Solnolia.Motion.McxProxy
{
  /// <summary>
  /// The class <see cref="McxUtilities"/> contains helper methods for the MCX client.
  /// </summary>
  internal class McxUtilities
  {
    /// <summary>
    /// Minimum required OS version for RPC support JC4xx
    /// </summary>
    private static readonly Version RpcMinOsVersionJC4xx = new Version(1, 11, 0, 14);

    /// <summary>
    /// Minimum required OS version for RPC support JC9xx
    /// </summary>
    private static readonly Version RpcMinOsVersionJC9xx = new Version(1, 19, 0, 14);


    /// <summary>
    /// Check, if RPC is supported with this controller type and OS version.
    /// </summary>
    public static Boolean IsRpcSupported(ControllerID ctrlId, Version osVersion)
    {
      // The update option forces RPC on and takes priority over the disable option.
      if (SpecialOptions.Motion.Eval.MotionSetupRpcUpdate)
      {
        return true;
      }
      if (SpecialOptions.Motion.Eval.MotionSetupDisableRpc)
      {
        return false;
      }

      // Check required minimum OS version
      Version minOsVersion = null;
      // Controller types not listed leave minOsVersion null, so RPC is reported unsupported for
      // them.
      switch (ctrlId)
      {
        case ControllerID.JC_440_MC:
        case ControllerID.JC_440_EXT:
        case ControllerID.BMC_440_EXT:
        case ControllerID.JC_440_CN:
        case ControllerID.JC_420_EXT:
          minOsVersion = McxUtilities.RpcMinOsVersionJC4xx;
          break;

        case ControllerID.JC_940_MC:
        case ControllerID.JC_970_MC:
        case ControllerID.JC_945_MC:
        case ControllerID.JC_975_MC:
        case ControllerID.JC_960_EXT:
        case ControllerID.JC_965_EXT:
          minOsVersion = McxUtilities.RpcMinOsVersionJC9xx;
          break;
      }

      // A null OS version also yields false, so an unknown firmware never enables RPC.
      return osVersion != null && minOsVersion != null && osVersion >= minOsVersion;
    }


    /// <summary>
    /// Setup and Geo accept any IDs; unknown classes are logged and rejected.
    /// </summary>
    public static bool IsValidParameter(MCObjectClass clsID, Int32 fctID, Int32 parID)
    {
      switch (clsID)
      {
        case MCObjectClass.Setup: return true;

        case MCObjectClass.Axis:
          // Parameter 0 addresses the function itself, so only the function enum is checked.
          if (0 == parID)
          {
            return Enum.IsDefined(typeof(AxisFunction), fctID);
          }
          else
          {
            // Parameters are looked up by their combined code, for example function 12 and
            // parameter 3 as 1203.
            return Enum.IsDefined(typeof(AxisParameter), fctID * 100 + parID);
          }

        case MCObjectClass.Techno:
          // Techno function IDs missing from the enum are rejected without further checks.
          if (!Enum.IsDefined(typeof(TechnoFunction), fctID))
          {
            return false;
          }
          if (0 == parID)
          {
            return Enum.IsDefined(typeof(TechnoFunction), fctID);
          }
          else
          {
            // Parameter 1 of an indexed Techno function is accepted even if no enum member names
            // it.
            if (1 == parID && IsIndexedFunction(clsID, fctID))
            {
              return true;
            }

            return Enum.IsDefined(typeof(TechnoParameter), fctID * 100 + parID) ||
                   Enum.IsDefined(typeof(TechnoMemberParameter), fctID * 100 + parID);
          }

        case MCObjectClass.Geo: return true;

        default:
        Trace.TraceError(String.Format("Invalid MC parameter: cls={0}, fct={1}, par={2}", clsID, fctID, parID));
          return false;
      }
    }

    /// <summary>
    /// Check if a MC function is supported for a specific MCX firmware version
    /// </summary>
    /// <param name="mcAxisFct">The MC function.</param>
    /// <param name="mcxVersion">The McxVersion.</param>
    public static bool IsSupported(AxisFunction mcAxisFct, Version mcxVersion)
    {
      // Version decides between two disjoint exclusion lists; every function not listed is
      // supported.
      if (HardwareConfigurationUtilities.IsMcxV3(mcxVersion))
      {
        switch (mcAxisFct)
        {
          // Functions not supported on McxV3 and above
          case AxisFunction.ControlTorque:
          case AxisFunction.ControlAutoSetup:
          case AxisFunction.ConfigDrive:
          case AxisFunction.ConfigControl:
            return false;

          default:
            return true;
        }
      }
      else
      {
        switch (mcAxisFct)
        {
          // Functions not supported on McxV2 and below
          case AxisFunction.MoveCam:
            return false;

          default:
            return true;
        }
      }
    }

    public static bool IsIndexedFunction(MCObjectClass clsID, Int32 fctID)
    {
      switch (clsID)
      {
        case MCObjectClass.Setup: return true;

        // Axis has a single indexed function; Techno is indexed except for the listed IDs.
        case MCObjectClass.Axis: return 91 == fctID;

        case MCObjectClass.Techno:
          switch (fctID)
          {
            case 50:
            case 51:
            case 52:
            case 54:
            case 60:
            case 83:
            case 84:
            case 92: return false;
            default: return true;
          }

        case MCObjectClass.Geo: return true;
        default:
        Trace.TraceError(String.Format("Invalid MC parameter: cls={0}, fct={1}", clsID, fctID));
          return false;
      }
    }


    public static bool IsStruct(Type type)
    {
      // Counts only composite value types, excluding primitives, enums, Decimal and DateTime.
      return (type.IsValueType && !type.IsPrimitive && type != typeof(Decimal) && type != typeof(DateTime) &&
              !type.IsEnum);
    }


    /// <summary>
    /// Get MC function name from MC object class and function ID.
    /// </summary>
    public static String GetMcFunctionName(MCObjectClass mcObjCls, int mcFctId)
    {
      switch(mcObjCls)
      {
        case MCObjectClass.Setup: return Convert.ToString(mcFctId);
        // Enum.GetName returns null for IDs without a member, unlike the numeric fallback of other
        // classes.
        case MCObjectClass.Axis:  return Enum.GetName(typeof(AxisFunction), mcFctId);
        case MCObjectClass.Techno: return Enum.GetName(typeof(TechnoFunction), mcFctId);
        case MCObjectClass.Geo:   return Convert.ToString(mcFctId);  
        default:                  return Convert.ToString(mcFctId);
      }
    }


    /// <summary>
    /// Get error message from error code.
    /// </summary>
    public static String GetErrorMessage(Int32 errorCode)
    {
      String errorMsg = String.Empty;
      try
      {
        // Resource names use a five-digit zero-padded code, so 42 looks up McxError_00042.
        String name = String.Format("McxError_{0:00000}", errorCode);
        errorMsg = McxErrorMessages.ResourceManager.GetString(name);
      }
      catch (Exception) { }

      // Lookup failures are swallowed; the result is empty on exceptions or null for a missing
      // resource.
      return errorMsg;
    }
  }
}
