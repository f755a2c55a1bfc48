using System;
using Solnolia.Common.Hardware;

namespace Solnolia.Common
{
  /// <summary>
  /// Provides methods to check compatibility, e.g. between host side (PC) and PLC side (IDE, POU, CPU, firmware).
  /// </summary>
  public class CompatibilityCheck
  {
    /// <summary>
    /// Provides compatibility check methods to determine EtherCAT-system related compatibilities.
    /// </summary>
    public class EtherCAT
    {
      /// <summary>
      /// Determines the minimal supported operating system version of devices in IDE and corresponding device's firmware etc. to ensure support for new
      /// partly 'inverted' NV flag configuration of process data in JC-440-MC, JC-975-MC, JC-945-MC.
      /// </summary>
      /// <param name="controller">Main device to be checked, e.g. JC-440-MC, JC-975-MC, JC-945-MC</param>
      /// <returns>The minimal supported operating system version for given main device.</returns>
      public static Version GetMinOsVersionForNewSysConfig(IMainController controller)
      {
        // IDs without a listed case get the 0.0 minimum. This includes values not defined in
        // ControllerID.
        return GetMinOsVersionForNewSysConfig((ControllerID)controller.ControllerType.ID);
      }

      /// <summary>
      /// Determines the minimal supported operating system version of devices in IDE and corresponding device's firmware etc. to ensure support for new
      /// partly 'inverted' NV flag configuration of process data in JC-440-MC, JC-975-MC, JC-945-MC.
      /// </summary>
      /// <param name="ctrlId">ID of device to be checked, e.g. JC-440-MC, JC-975-MC, JC-945-MC</param>
      /// <returns>The minimal supported operating system version.</returns>
      public static Version GetMinOsVersionForNewSysConfig(ControllerID ctrlId)
      {
        // so far, the configuration is the same like for process data
        return GetMinOsVersionForNewPdoConfig(ctrlId);
      }

      /// <summary>
      /// Determines the minimal supported operating system version of devices in IDE and corresponding device's firmware etc. to ensure support for new
      /// partly 'inverted' NV flag configuration of process data in JC-440-MC, JC-975-MC, JC-945-MC.
      /// </summary>
      /// <param name="controller">Main device to be checked, e.g. JC-440-MC, JC-975-MC, JC-945-MC</param>
      /// <returns>The minimal supported operating system version for given main device.</returns>
      public static Version GetMinOsVersionForNewPdoConfig(IMainController controller)
      {
        return GetMinOsVersionForNewPdoConfig((ControllerID)controller.ControllerType.ID);
      }

      /// <summary>
      /// Determines the minimal supported operating system version of devices in IDE and corresponding device's firmware etc. to ensure support for new
      /// partly 'inverted' NV flag configuration of process data in JC-440-MC, JC-975-MC, JC-945-MC.
      /// </summary>
      /// <param name="ctrlId">ID of device to be checked, e.g. JC-440-MC, JC-975-MC, JC-945-MC</param>
      /// <returns>The minimal supported operating system version.</returns>
      public static Version GetMinOsVersionForNewPdoConfig(ControllerID ctrlId)
      {
        Version version;

        // Only these devices have a 1.7 minimum. Adding a device here makes every OS version below
        // 1.7 on it require legacy configuration.
        switch (ctrlId)
        {
          case ControllerID.JC_440_MC:
          case ControllerID.JC_945_MC:
          case ControllerID.JC_975_MC:
          case ControllerID.JC_440_EXT:
          case ControllerID.BMC_440_EXT:
          case ControllerID.JC_440_CN:
          case ControllerID.JC_975_EXT:
          case ControllerID.JC_420_EXT:
            // OS V1.7 is the first version supporting new NV flag configuration
            version = new Version(1, 7);
            break;
          // Every Major.Minor version is at least 0.0, so devices that fall here never require
          // legacy configuration.
          default:
            // no OS version exists for devices which do not support NV flag configuration via device bus
            version = new Version(0, 0);
            break;
        }

        return version;
      }

      /// <summary>
      /// True when the device's Major.Minor is below its minimum. For a JC-440-MC, 1.6.9 is legacy
      /// and 1.7.2 is not. A null osVersion throws NullReferenceException.
      /// </summary>
      private static bool IsLegacyOS(ControllerID controllerId, System.Version osVersion)
      {
        // notice: build number is not relevant 
        Version actualOSVersion = new Version(osVersion.Major, osVersion.Minor);
        Version minOSVersionLegacy = GetMinOsVersionForNewPdoConfig(controllerId);
        return actualOSVersion.CompareTo(minOSVersionLegacy) < 0;
      }

      /// <summary>
      /// Checks whether legacy configuration is required (due to legacy operating system version)
      /// </summary>
      /// <param name="controller">Main device</param>
      /// <returns>True if legacy configuration must be used for process data, otherwise False</returns>
      public static bool RequiresLegacyPdoConfig(IMainController controller)
      {
        // Uses the OS version held by the controller object, so a null OSVersion throws in
        // IsLegacyOS.
        return RequiresLegacyPdoConfig((ControllerID) controller.ControllerType.ID, controller.OSVersion);
      }

      /// <summary>
      /// Checks whether legacy configuration is required (due to legacy operating system version)
      /// </summary>
      /// <param name="controllerId">Device Id</param>
      /// <param name="osVersion">Operating system version</param>
      /// <returns>True if legacy configuration must be used for process data, otherwise False</returns>
      public static bool RequiresLegacyPdoConfig(ControllerID controllerId, System.Version osVersion)
      {
        // RequiresLegacySysConfig gives the same answer, because both go through IsLegacyOS.
        return IsLegacyOS(controllerId, osVersion);
      }

      /// <summary>
      /// Checks whether legacy configuration is required (due to legacy operating system version) or system process 
      /// data or error register
      /// </summary>
      /// <param name="controller">Main device</param>
      /// <returns>True if legacy configuration must be used for system process data or error register,
      /// otherwise False</returns>
      public static bool RequiresLegacySysConfig(IMainController controller)
      {
        return RequiresLegacySysConfig((ControllerID)controller.ControllerType.ID, controller.OSVersion);
      }

      /// <summary>
      /// Checks whether legacy configuration is required (due to legacy operating system version) or system process 
      /// data or error register
      /// </summary>
      /// <param name="controllerId">Device Id</param>
      /// <param name="osVersion">Operating system version as a property of the device</param>
      /// <returns>True if legacy configuration must be used for system process data or error register,
      /// otherwise False</returns>
      public static bool RequiresLegacySysConfig(ControllerID controllerId, System.Version osVersion)
      {
        // so far, the configuration is the same as for process data
        return IsLegacyOS(controllerId, osVersion);
      }

    }
  }
}
