/*
 * Maps MCX firmware versions to motion API versions and delegates V3 detection to
 * HardwareConfigurationUtilities.
 */
using System;

using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Interfaces
{
  public class McxConstants
  {
    public static readonly Version MCX_V1_X = new Version(1, 0, 0, 0);
    public static readonly Version MCX_V3_X = HardwareConfigurationUtilities.MCX_V3_X;
    public static readonly Version MCX_API_V1x = new Version(1, 0, 0, 0);
    public static readonly Version MCX_API_V2x = new Version(2, 0, 0, 0);
    public static readonly Version MCX_API_V3x = new Version(3, 0, 0, 0);

    public static bool IsMcxV3(Version mcxVersion)
    {
      return HardwareConfigurationUtilities.IsMcxV3(mcxVersion);
    }

    public static Version GetMotionApiVersion(Version mcxVersion)
    {
      if(mcxVersion == null)
        return null;

      // Any version below MCX_V3_X maps to API 1.x and all others to API 3.x, so MCX_API_V2x is
      // never returned here.
      if(mcxVersion.CompareTo(MCX_V3_X) < 0)
        return MCX_API_V1x;

      return MCX_API_V3x;
    }
  }
}
