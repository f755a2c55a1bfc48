/*
 * Extends ILicenseInfo with operations on a held license: setting it with an optional result code,
 * running Check or LocalCheck, deactivating online or through a request file, registering, and
 * reading an optional floating end time.
 */
using System;
using LicenseSpring;

namespace Solnolia.Common.SoftwareLicensing
{
    public interface ILicenseWrapper : ILicenseInfo
    {
        void SetLicense(ILicense license = null, LicenseErrorInfo setResultCode = null);

        LicenseErrorInfo Deactivate(bool removeData = false);
        LicenseErrorInfo DeactivateOffline(out string deactivationFilePath, string deactivationRequestFile = null);

        bool HasLicense { get; }

        LicenseErrorInfo ResultCheck { get; set; }

        LicenseErrorInfo LocalCheck();
        DateTime? FloatingEndDateTime();

        void Register();

        LicenseErrorInfo Check();
    }
}
