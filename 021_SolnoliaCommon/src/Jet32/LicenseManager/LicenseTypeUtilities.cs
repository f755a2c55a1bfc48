/*
 * Builds display names for license types. It takes a base name from the enum and replaces the
 * "JCFx_" marker with the license prefix of the controller found through the hardware service.
 */
using System;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Jet32.LicenseManager
{
    public class LicenseTypeUtilities
    {
        public static string GetLicenseBaseName(LicenseType licenseType)
        {
            string licBaseName;
            switch (licenseType)
            {
                case LicenseType.JCFx_C_MODBUS_TCP:      licBaseName = "JCFx-C_MODBUS/TCP"; break;
                case LicenseType.JCFx_C_ETH_PRIM:        licBaseName = "JCFx-C_ETH_(PRIM)"; break;
                default:                                 licBaseName = Enum.GetName(typeof(LicenseType), licenseType); break;
            }
            return licBaseName;
        }

        public static string GetLicenseName(int controllerId, LicenseType licenseType)
        {
            XmlControllerData controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(controllerId, false);
            string licPrefix = controller == null ? string.Empty : controller.LicensePrefix;
            string licBaseName = GetLicenseBaseName(licenseType);
            // With no controller found the prefix is empty, so "JCFx_" is removed. The two special
            // base names start with "JCFx-" and pass through unchanged. A null base name, from an
            // undefined enum value, gives an empty string.
            return licBaseName == null ? string.Empty : licBaseName.Replace("JCFx_", licPrefix);
        }
    }
}
