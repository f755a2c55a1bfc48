/*
 * Contract over the LicenseSpring license manager covering initialization with a Configuration,
 * reading and reloading the current license, online and offline activation, trial requests,
 * relinking by device ID algorithm and clearing local storage. Most of its methods return a
 * LicenseErrorInfo, and four of them pass the license, license ID or file path they produce back
 * through out parameters.
 */
using LicenseSpring;

namespace Solnolia.Common.SoftwareLicensing
{
    public interface ILicenseManagerWrapper
    {
        bool IsInitialized();

        LicenseErrorInfo Initialize(Configuration configuration);

        ILicense CurrentLicense();

        LicenseErrorInfo ReloadLicense();

        LicenseErrorInfo ActivateLicense(LicenseID licenseId);

        LicenseErrorInfo GetTrialLicense(string email, string policyCode, out LicenseID licenseId);

        LicenseErrorInfo RelinkLicense(DeviceIDAlgorithm algorithm, out ILicense license);

        LicenseErrorInfo GetOfflineActivationFile(LicenseID licenseId, string path, out string filePath);

        LicenseErrorInfo ActivateLicenseOffline(string activationResponseFile, out ILicense license);

        LicenseErrorInfo ClearLocalStorage();

        bool IsOnline();

        string DataLocation { get; }

        string LicenseFileName { get; }
    }
}
