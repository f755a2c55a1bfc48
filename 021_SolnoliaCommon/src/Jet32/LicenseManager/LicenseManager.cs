/*
 * Compares the licenses a caller requires against those installed on a controller, and installs
 * license files. Each controller access gets an adapter from the connection parameter, connects,
 * does one operation and disconnects in a finally block. CheckLicenseRequirements merges requested
 * and available licenses into one list sorted by name. CheckLicenses reduces that list to a pass
 * or fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Solnolia.Common.Jet32.LicenseManager
{
    public class LicenseManager : IJet32LicenseManager
    {
        readonly JetConnectionParam _connectionParameter;
        private FileInfo _licenseFile;

        #region IJet32LicenseManager Members

        /// <summary>
        /// Example: a request for code 5, count 2, against available code 5 x1 and code 7 x3 gives
        /// (5, required 2, available 1) and (7, required 0, available 3), sorted by name.
        /// </summary>
        public IEnumerable<LicenseComparisonInfo> CheckLicenseRequirements(IEnumerable<LicenseRequest> requiredLicenses)
        {
            var compResult = new List<LicenseComparisonInfo>();

            // A null request list is treated as empty, so the result then lists only the available
            // licenses.
            List<LicenseRequest> required = requiredLicenses == null ? new List<LicenseRequest>() : requiredLicenses.ToList();

            if (required.Select(l => l.LicenseCode).Distinct().ToList().Count < required.Count)
                throw new ApplicationException("Invalid license request: same license type requested more than once");

            List<LicenseInfo> available = GetAvailableLicenses().ToList();

            int controllerID = _connectionParameter == null ? 0 : _connectionParameter.ControllerType;

            foreach (LicenseRequest reqLic in required)
            {
                // SingleOrDefault throws if the controller reports the same code twice. A missing
                // code gives null, so the license is named from its code and counted as zero
                // available.
                LicenseInfo current = available.SingleOrDefault(l => l.LicenseCode.Equals(reqLic.LicenseCode));

                int lic = reqLic.LicenseCode;
                string name = current == null ? GetLicenseName(controllerID, reqLic.LicenseCode) : current.Name;
                int reqCount = reqLic.Count;
                int avail = current == null ? 0 : current.Count;

                compResult.Add(new LicenseComparisonInfo(lic, name, reqCount, avail));
                // Removing the matched entry leaves only unrequested licenses for the next loop.
                // For an unmatched request, Remove(null) just returns false.
                available.Remove(current);
            }

            // available entries that are not required
            foreach (LicenseInfo availLic in available)
            {
                compResult.Add(new LicenseComparisonInfo(availLic.LicenseCode, availLic.Name, 0, availLic.Count));
            }
            compResult.Sort();

            return compResult;
        }

        private string GetLicenseName(int ctrlId, int licenseType)
        {
            string licName = string.Empty;
            // Codes not defined in LicenseType get an empty name instead of a lookup.
            if (Enum.IsDefined(typeof(LicenseType), licenseType))
            {
                LicenseType licType = (LicenseType)licenseType;
                licName = LicenseTypeUtilities.GetLicenseName(ctrlId, licType);
            }
            return licName;
        }

        #endregion

        public LicenseManager(JetConnectionParam connectionParameter)
        {
            _connectionParameter = connectionParameter;
        }

        public int InstallLicense(FileInfo licenseFile)
        {
            _licenseFile = licenseFile;
            InstallLicenseFile(licenseFile);
            // The return value is always 0; failures surface as exceptions from the adapter.
            return 0;
        }
        public bool CheckLicenses(IEnumerable<LicenseRequest> requiredLicenses)
        {
            var compResult = CheckLicenseRequirements(requiredLicenses);

            // as of now we accept redundant licenses...
            var checkResult = !compResult.Any(r => r.CountRequired > r.CountAvailable);

            return checkResult;
        }

        public LicenseInfo[] GetAvailableLicenses()
        {
            var licenses = GetLicenseInfo();
            return licenses.ToArray();
        }

        #region private functions

        private void InstallLicenseFile(FileInfo licenseFile)
        {
            Jet32Adapter jet64Adapter = Jet32Adapter.Get(_connectionParameter) as Jet32Adapter;
            try
            {
                jet64Adapter.Connect();
                jet64Adapter.InstallLicenseFile(licenseFile);
            }
            finally
            {
                jet64Adapter.Disconnect();
            }
        }

        private IEnumerable<LicenseInfo> GetLicenseInfo()
        {
            List<LicenseInfo> licenses = new List<LicenseInfo>();

            Jet32Adapter jet64Adapter = Jet32Adapter.Get(_connectionParameter) as Jet32Adapter;
            try
            {
                jet64Adapter.Connect();
                licenses = jet64Adapter.GetAvailableLicenses().ToList();
            }
            finally
            {
                jet64Adapter.Disconnect();
            }

            return licenses;
        }
        #endregion
    }
}
