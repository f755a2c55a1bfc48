/*
 * Enumerates licensing outcomes in groups: unknown, success and grace-period states, license
 * state, activation rejections, offline-file and local errors, and time and network failures.
 */
namespace Solnolia.Common.SoftwareLicensing
{
    public enum LicenseErrorCodes
    {
        /// <summary>
        /// As the first member, Unknown has value 0 and is the enum's default.
        /// </summary>
        Unknown,
        LicenseSpringUnknown,

        Success,
        InGracePeriod,
        GracePeriodExpired,

        LicenseDisabled,
        LicenseInactive,
        TrialLicenseExpired,
        LicenseExpired,

        LicenseNotFound,
        InvalidLicenseKey,
        AlreadyUsed,
        DeviceNotLicensed,
        CannotBeActivatedNow,
        DeviceBlacklisted,
        ProductMismatch,
        AppVersionNotFound,

        OffRequestFileFailure,
        InvalidActivationFile,
        LocalLicenseError,

        DateTimeError,
        NetworkError,
    }
}
