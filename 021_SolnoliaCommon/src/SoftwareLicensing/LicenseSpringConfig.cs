/*
 * Builds the LicenseSpring Configuration from fixed keys and a product code, naming the
 * application after the executing assembly. License files are stored under the machine-wide common
 * application data folder, so every user on the machine shares one license directory.
 */
using System;
using System.IO;
using System.Reflection;
using LicenseSpring;
using Solnolia.Common.Properties;

namespace Solnolia.Common.SoftwareLicensing
{
    public class LicenseSpringConfig
    {
        private static readonly string ApiKey = "YOUR_API_KEY";
        private static readonly string SharedKey = "YOUR_SHARED_KEY";

        internal static readonly string ProductCodeJetSym = "YOUR_PRODUCT_CODE";
        /// <summary>
        /// Computed on each access. For example, on a typical Windows install it resolves to
        /// ProgramData\LicenseSpring\&lt;product code&gt;; Licensing creates it along with its Data
        /// subfolder.
        /// </summary>
        internal static string NewLicenseDirectory =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "LicenseSpring",
                ProductCodeJetSym);
        public static Configuration CreateConfiguration()
        {
            return new Configuration(ApiKey, SharedKey, ProductCodeJetSym, Assembly.GetExecutingAssembly().GetName().Name, "6.1.1.11993", CreateExtendedOptions());
        }
        private static ExtendedOptions CreateExtendedOptions()
        {
            var options = new ExtendedOptions
            {
                LicenseFilePath = NewLicenseDirectory,
                HardwareID = "",
                CollectNetworkInfo = true,
                DeviceIdAlgorithm = (DeviceIDAlgorithm)3,
                EnableLogging = false,
                ProtectOfflineActivation = false,
                
            };
            return options;
        }
    }
}
