using System;

using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.HardwareLicenses
{    
    /// <summary>
    /// Utilities for LicenseType enumeration
    /// </summary>
    public class LicenseTypeUtilities
    {
        /// <summary>
        /// Gets the name of the given license type
        /// </summary>
        /// <param name="licenseType"></param>
        /// <returns></returns>
        public static string GetLicenseBaseName(LicenseType licenseType)
        {
            string licName;

            // These two names contain characters that an enum member name cannot hold, so they are
            // spelled out here.
            switch (licenseType)
            {
                case LicenseType.JCFx_C_MODBUS_TCP:
                    licName = "JCFx-C_MODBUS/TCP";
                    break;
                case LicenseType.JCFx_C_ETH_PRIM:
                    licName = "JCFx-C_ETH_(PRIM)";
                    break;
                default:
                    // For other values the member name is used as is. A value outside the enum
                    // gives null.
                    licName = Enum.GetName(typeof(LicenseType), licenseType);
                    break;
            }
            return licName;
        }

        /// <summary>
        /// Gets the license name of the given controller and license type
        /// </summary>
        /// <param name="controllerId">controller ID</param>
        /// <param name="licenseType">license type</param>
        /// <returns>license name</returns>
        public static string GetLicenseName(int controllerId, LicenseType licenseType)
        {
            // need small controller name
            XmlControllerData ctrl = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(controllerId, false);

            // If the controller id is not found, the prefix is empty and is removed from the name.
            var licensePrefix = ctrl == null ? string.Empty : ctrl.LicensePrefix;

            var licName = GetLicenseBaseName(licenseType);
            // A null base name, from an undefined type, becomes an empty string, so callers never
            // receive null.
            return licName == null ? string.Empty : licName.Replace("JCFx_", licensePrefix);
        }
    }
}
