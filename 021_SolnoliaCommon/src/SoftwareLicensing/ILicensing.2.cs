/*
 * Top-level licensing contract that initializes and rechecks the current license, activates it by
 * key, as a trial or from an offline response file, and deactivates it normally or offline. Most
 * steps report their outcome as a LicenseErrorInfo.
 */
namespace Solnolia.Common.SoftwareLicensing
{
    public interface ILicensing
    {
        ILicenseWrapper CurrentLicense { get; }

        LicenseErrorInfo InitLicense();

        LicenseErrorInfo ReCheck();

        LicenseErrorInfo ActivateLicense(string licenseKey);

        LicenseErrorInfo ActivateTrialLicense();

        LicenseErrorInfo DeactivateLicense(bool forceDeleteLicense = false);

        LicenseErrorInfo CreateOfflineActivationFile(string licenseKey, ref string pathActivationRequestFile);

        LicenseErrorInfo ActivateLicenseOffline(string activationResponseFile);
        LicenseErrorInfo DeactivateLicenseOffline(ref string pathDeactivationRequestFile);

        string ActivatedOn();

        bool IsOnline(bool refresh = false);
    }
}
