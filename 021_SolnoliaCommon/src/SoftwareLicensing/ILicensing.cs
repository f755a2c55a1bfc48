using System.Linq;
using LicenseSpring;

namespace Solnolia.Common.SoftwareLicensing
{
    /// <summary>
    /// Entry point for license handling. Results are returned as LicenseErrorInfo values rather
    /// than thrown, so callers branch on ErrorCode.
    /// </summary>
    public interface ILicensing
    {
        
        /// <summary>
        /// Makes the initial check for a license
        /// </summary>
        /// <returns>LicenseErrorCodes (success or error code, e.g. LicenseExpired)</returns>
        LicenseErrorInfo InitLicense();
        /// <summary>
        /// Returns the result stored by the last InitLicense without checking again.
        /// </summary>
        LicenseErrorInfo ReCheck();

        /// <summary>
        /// Creates a file containing the information for activation 
        /// (including licenseKey, HWID, product, etc.)
        /// </summary>
        LicenseErrorInfo CreateOfflineActivationFile(string licenseKey, ref string pathActivationRequestFile);
        /// <summary>
        /// On input the path is where the request file goes; on return it holds the path of the
        /// written request file.
        /// </summary>
        LicenseErrorInfo DeactivateLicenseOffline(ref string pathDeactivationRequestFile);

        /// <summary>
        /// Takes the path of the response file received for an earlier offline activation request.
        /// </summary>
        LicenseErrorInfo ActivateLicenseOffline(string activationResponseFile);

        /// <summary>
        /// Activates the License and checks the return status
        /// </summary>
        /// <param name="licenseKey">the entered license-key</param>
        /// <returns>LicenseErrorCodes (success or error code, e.g. LicenseExpired), message and remark</returns>
        LicenseErrorInfo ActivateLicense(string licenseKey);
        LicenseErrorInfo ActivateTrialLicense();

        /// <summary>
        /// Check if we can reach the LicenseServer
        /// </summary>
        /// <param name="refresh">query the LicenseServer again instead of using the last result</param>
        /// <returns>true if the app can reach the licenseServer, otherwise false</returns>
        bool IsOnline(bool refresh = false);

        /// <summary>
        /// Deactivates the current License. If successful, the license-key is cleared from the application.
        /// </summary>
        /// <returns>LicenseErrorCodes (success or error code, e.g. LicenseExpired)</returns>
        LicenseErrorInfo DeactivateLicense(bool forceDeleteLicense);
        /// <summary>
        /// Returns a display string: the stored activation date, or the "not activated" resource
        /// text.
        /// </summary>
        string ActivatedOn();

        /// <summary>
        /// Holds the loaded license and the result of its last check.
        /// </summary>
        ILicenseWrapper CurrentLicense { get; }
    }
}
