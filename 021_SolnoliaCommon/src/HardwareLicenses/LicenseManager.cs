using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Solnolia.Common.HardwareLicenses
{
    /// <summary>
    /// Class for license handling at the controller
    /// </summary>
    public class LicenseManager : IJet32LicenseManager
    {
        private readonly JetConnectionParam _connectionParameter;
        private FileInfo _licenseFile;

        /// <summary>
        /// Gets a sequence of object with values of required and actual installed licenses
        /// </summary>
        /// <param name="requiredLicenses">required licenses</param>
        /// <returns>sequence of objects with values of required and actual installed licenses</returns>
        public IEnumerable<LicenseComparisonInfo> CheckLicenseRequirements(IEnumerable<LicenseRequest> requiredLicenses)
        {
            var result = new List<LicenseComparisonInfo>();

            // transform given object
            var reqLices = requiredLicenses == null ? new List<LicenseRequest>() : requiredLicenses.ToList();

            // check arguments
            if (reqLices.Select(l => l.LicenseCode).Distinct().ToList().Count < reqLices.Count)
            {
                // Each license code may appear only once in a request, so every requested code
                // maps to exactly one result entry. A duplicate code throws before the controller
                // is contacted.
                throw new ApplicationException("Invalid license request: same license type requested more than once");
            }

            // The installed licenses are read once into a list. This costs one connect and
            // disconnect per check, and the list shrinks as requested codes are matched.
            var availableLicenses = this.GetAvailableLicenses().ToList();
            // Without connection parameters the controller id is 0. Any name prefix then depends
            // on how the hardware data resolves id 0.
            var currCtrlId = _connectionParameter == null ? 0 : _connectionParameter.ControllerType;

            foreach (var reqLic in reqLices)
            {
                // find available license
                var availableLicense = availableLicenses.SingleOrDefault(l => object.Equals(l.LicenseCode, reqLic.LicenseCode));

                // determine license name
                var licName = availableLicense == null ? this.GetLicenseName(currCtrlId, reqLic.LicenseCode) : availableLicense.Name;

                // create diagnostic object
                result.Add(new LicenseComparisonInfo(
                    reqLic.LicenseCode,
                    licName,
                    reqLic.Count,
                    availableLicense == null ? 0 : availableLicense.Count));

                // remove available license
                availableLicenses.Remove(availableLicense);
            }

            // add remaining licenses
            foreach (var availLic in availableLicenses)
            {
                // Installed licenses that were not requested are still listed, with a required
                // count of 0, so the result covers both sides.
                result.Add(new LicenseComparisonInfo(availLic.LicenseCode, availLic.Name, 0, availLic.Count));
            }

            // return sorted result
            result.Sort();
            // The sort order comes from the comparison defined on LicenseComparisonInfo.
            return result;
        }

        /// <summary>
        /// Returns an empty string for codes outside LicenseType, so an unknown requested code
        /// still yields an entry.
        /// </summary>
        private string GetLicenseName(int ctrlId, int licenseType)
        {
            var lic = String.Empty;
            if (Enum.IsDefined(typeof(LicenseType), licenseType))
            {
                LicenseType licenseEnum = (LicenseType)licenseType;
                lic = LicenseTypeUtilities.GetLicenseName(ctrlId, licenseEnum);
            }
            return lic;
        }

        /// <summary>
        /// Creates an instance of LicenseManager
        /// </summary>
        /// <param name="connectionParameter">connection parameter for controller</param>
        public LicenseManager(JetConnectionParam connectionParameter)
        {
            this._connectionParameter = connectionParameter;
        }

        /// <summary>
        /// Install a licence File
        /// </summary>
        /// <param name="licenseFile"></param>
        /// <returns></returns>
        public int InstallLicense(FileInfo licenseFile)
        {
            this._licenseFile = licenseFile;
            // Any failure of the install propagates as an exception. The return value below is
            // reached only on success.
            InstallLicenseFile(licenseFile);

            return 0; // OK
        }

        /// <summary>
        /// Checks if it is allowed to run with the available licenses
        /// </summary>
        /// <param name="requiredLicenses">licenses which are required to run</param>
        /// <returns>true, if all required licenses are available, else false</returns>
        public bool CheckLicenses(IEnumerable<LicenseRequest> requiredLicenses)
        {
            // The check passes only when no entry needs more than is available. Entries for
            // unrequested licenses have a required count of 0, so they never fail it. An empty or
            // null request always passes, unless reading the installed licenses fails.
            return !this.CheckLicenseRequirements(requiredLicenses).Any(r => r.CountRequired > r.CountAvailable);
        }

        /// <summary>
        /// Gets an array with any available license values of the connected controller
        /// </summary>
        /// <returns>array with the installed licenses</returns>
        public LicenseInfo[] GetAvailableLicenses()
        {
            return this.GetLicenseInfo().ToArray();
        }

        /// <summary>
        /// Install a license file to the controller
        /// </summary>
        /// <param name="licenseFile">file with licenses</param>
        /// <exception cref="Exception">invalid message format or any other error</exception>
        private void InstallLicenseFile(FileInfo licenseFile)
        {            
            // Each call opens its own connection. The finally block disconnects even when
            // installing throws.
            Jet32Adapter jet32 = Jet32Adapter.Get(_connectionParameter) as Jet32Adapter;
            try
            {
                jet32.Connect();
                jet32.InstallLicenseFile(licenseFile);
            }
            finally
            {
                jet32.Disconnect();
            }
        }

        /// <summary>
        /// Gets the license information of the controller
        /// </summary>
        /// <returns>license information of the controller</returns>
        private IEnumerable<LicenseInfo> GetLicenseInfo()
        {
            List<LicenseInfo> result = new List<LicenseInfo>();

            Jet32Adapter jet32 = Jet32Adapter.Get(_connectionParameter) as Jet32Adapter;
            try
            {
                jet32.Connect();
                // The result is copied into a list before disconnecting, so nothing is read from
                // the adapter after the connection closes.
                result = jet32.GetAvailableLicenses().ToList();
            }
            finally
            {
                jet32.Disconnect();
            }

            return result;
        }

        /// <summary>
        /// For tests
        /// Gets the license information of the controller
        /// </summary>
        /// <returns>license information of the controller</returns>
        private IEnumerable<LicenseInfo> GetLicenseInfoMockup()
        {
            // mockup implementation
            var lics = new List<LicenseInfo>
            {
                new LicenseInfo(1, "JCF4-M_AX", 5),
                new LicenseInfo(3, "JCF4-M_TECHNO", 0),
                new LicenseInfo(4, "JCF4-M_PATH", 0),
                new LicenseInfo(5, "JCF4-C_ETHERCAT_MASTER", 1),
                new LicenseInfo(6, "JCF4-C_CANOPEN_MASTER", 0),
                new LicenseInfo(7, "JCF4-C_OPCUA_CLIENT", 0),
                new LicenseInfo(8, "JCF4-C_OPCUA_SERVER", 0),
                new LicenseInfo(9, "JCF4-C_MODBUS/TCP", 1),
                new LicenseInfo(10, "JCF4-C_HTTP", 1),
                new LicenseInfo(11, "JCF4-C_SMTP", 1),
                new LicenseInfo(12, "JCF4-C_FTP_CLIENT", 1),
                new LicenseInfo(13, "JCF4-C_ETH_(PRIM)", 1),
                new LicenseInfo(14, "JCF4-C_MQTT", 0),
                new LicenseInfo(15, "JCF4-C_WEBSOCKETS", 0),
                new LicenseInfo(16, "JCF4-C_JSON", 0),
                new LicenseInfo(17, "JCF4-C_TSN", 0),
                new LicenseInfo(18, "JCF4-M_SV1", 0)
            };

            return lics;
        }

        /// <summary>
        /// For tests
        /// Read license information from license file
        /// </summary>
        /// <returns>license information read from license file</returns>
        private IEnumerable<LicenseInfo> ReadFromFileMockup()
        {
            List<LicenseInfo> result = new List<LicenseInfo>();

            if (_licenseFile != null && File.Exists(_licenseFile.FullName))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the loader does not fetch external entities or DTDs referenced
                // by the file.
                doc.XmlResolver = null;
                doc.Load(_licenseFile.FullName);

                XmlNodeList xmlLics = doc.SelectNodes("/licences/licence");
                if (xmlLics != null)
                {
                    foreach (XmlElement xmlLic in xmlLics)
                    {
                        // Missing values fall back to code -1, name "???" and count 0, so a
                        // malformed entry is still listed instead of throwing.
                        int code = XmlUtilities.GetValue(xmlLic, "code", -1);
                        string name = XmlUtilities.GetValue(xmlLic, "name", "???");
                        int count = XmlUtilities.GetValue(xmlLic, "count", 0);

                        LicenseInfo licInfo = new LicenseInfo(code, name, count);
                        result.Add(licInfo);
                    }
                }
            }

            result.Sort();

            return result;
        }

    }
}
