/*
 * Wraps the LicenseSpring license manager so that callers get results instead of exceptions.
 * Operations run through LicenseExceptionHandler and come back as LicenseErrorInfo. Queries
 * (initialized, online, current license, data paths) trace the error and return false, null or an
 * empty string. An operation that also yields a value sets it in a captured local inside the
 * lambda and copies it to its out parameter after HandleExceptions returns. A null return from the
 * library is mapped to an error code chosen per operation.
 */
using LicenseSpring;
using System;
using System.Diagnostics;

namespace Solnolia.Common.SoftwareLicensing
{
    /// <summary>
    /// Reports DateTime.UtcNow through IDateTimeProvider; it holds no state, so one shared Instance
    /// is enough.
    /// </summary>
    internal sealed class SystemDateTimeProvider : IDateTimeProvider
    {
        internal static readonly SystemDateTimeProvider Instance = new SystemDateTimeProvider();

        public DateTime UtcNow => DateTime.UtcNow;
    }

    public class LicenseManagerWrapper : ILicenseManagerWrapper
    {
        private readonly ILicenseManager _licenseManager;

        public LicenseManagerWrapper(LicenseSpring.ILicenseManager licenseManager = null)
        {
            // With no manager passed in, the library's singleton from LicenseManager.GetInstance
            // is used; tests can pass their own ILicenseManager.
            _licenseManager = licenseManager ?? LicenseManager.GetInstance();
        }

        public bool IsInitialized()
        {
            try
            {
                return _licenseManager.IsInitialized();
            }
            catch (Exception ex)
            {
                Trace.TraceError($"IsInitialized failed: {ex.Message}");
                return false;
            }
        }

        public LicenseErrorInfo Initialize(LicenseSpring.Configuration configuration)
        {
            return LicenseExceptionHandler.HandleExceptions(() =>
            {
                _licenseManager.Initialize(configuration);
                return LicenseErrorInfo.Success;
            });
        }

        /// <summary>
        /// Returns null instead of throwing when the library fails, so callers must expect a null
        /// license.
        /// </summary>
        public LicenseSpring.ILicense CurrentLicense()
        {
            
            try
            {
                var test = _licenseManager.CurrentLicense();
                return test;
            }
            catch (Exception ex)
            {
                Trace.TraceError($"CurrentLicense failed: {ex.Message}");
                return null;
            }
        }

        public LicenseErrorInfo ReloadLicense()
        {
            return LicenseExceptionHandler.HandleExceptions(() =>
            {
                _licenseManager.ReloadLicense();
                return LicenseErrorInfo.Success;
            });
        }

        public LicenseErrorInfo ActivateLicense(LicenseID licenseId)
        {
            return LicenseExceptionHandler.HandleExceptions(() =>
            {
                var license = _licenseManager.ActivateLicense(licenseId);
                // A null license returned without an exception still counts as a failure, reported
                // as LicenseInactive.
                return license != null ? LicenseErrorInfo.Success : new LicenseErrorInfo(LicenseErrorCodes.LicenseInactive, "Activation returned null");
            });
        }

        public LicenseErrorInfo GetTrialLicense(string email, string policyCode, out LicenseID licenseId)
        {
            // Captured by the lambda so the out parameter can be set afterwards; if the library
            // throws before assigning, the caller receives this empty LicenseID rather than null.
            var tempLicenseId = new LicenseID();
            
            var result = LicenseExceptionHandler.HandleExceptions(() =>
            {
                tempLicenseId = _licenseManager.GetTrialLicense(null, policyCode);
                
                // A null or empty ID is reported as TrialLicenseExpired with a fixed message.
                if (tempLicenseId == null || tempLicenseId.IsEmpty())
                {
                    return new LicenseErrorInfo(LicenseErrorCodes.TrialLicenseExpired, "Trial license not available");
                }

                return LicenseErrorInfo.Success;
            });

            licenseId = tempLicenseId;
            return result;
        }

        public LicenseErrorInfo RelinkLicense(DeviceIDAlgorithm algorithm, out ILicense license)
        {
            // Starts as a new License so the out value is not null when RelinkLicense throws; on a
            // null return, though, that null is passed out together with DeviceNotLicensed.
            ILicense tempLicense = new LicenseSpring.License();
            
            var result = LicenseExceptionHandler.HandleExceptions(() =>
            {
                tempLicense = _licenseManager.RelinkLicense(algorithm);
                if (tempLicense == null)
                {
                    return new LicenseErrorInfo(LicenseErrorCodes.DeviceNotLicensed, "Relink returned null");
                }
                return LicenseErrorInfo.Success;
            });

            license = tempLicense;
            return result;
        }

        public LicenseErrorInfo GetOfflineActivationFile(LicenseID licenseId, string path, out string filePath)
        {
            var tempFilePath = string.Empty;
            
            var result = LicenseExceptionHandler.HandleExceptions(() =>
            {
                tempFilePath = _licenseManager.GetOfflineActivationFile(licenseId, path);
                // An empty or whitespace path from the library counts as OffRequestFileFailure; if
                // the library throws, filePath comes back as the empty string.
                if (string.IsNullOrWhiteSpace(tempFilePath))
                {
                    return new LicenseErrorInfo(LicenseErrorCodes.OffRequestFileFailure, "Failed to create activation file");
                }
                return LicenseErrorInfo.Success;
            });

            filePath = tempFilePath;
            return result;
        }

        public LicenseErrorInfo ActivateLicenseOffline(string activationResponseFile, out ILicense license)
        {
            // Same pattern as RelinkLicense: a null return becomes InvalidActivationFile and the
            // null license is still passed out.
            ILicense tempLicense = new LicenseSpring.License();

            var result = LicenseExceptionHandler.HandleExceptions(() =>
            {
                tempLicense = _licenseManager.ActivateLicenseOffline(activationResponseFile);
                if (tempLicense == null)
                {
                    return new LicenseErrorInfo(LicenseErrorCodes.InvalidActivationFile, "Offline activation returned null");
                }
                return LicenseErrorInfo.Success;
            });

            license = tempLicense;
            return result;
        }

        public LicenseErrorInfo ClearLocalStorage()
        {
            return LicenseExceptionHandler.HandleExceptions(() =>
            {
                _licenseManager.ClearLocalStorage();
                return LicenseErrorInfo.Success;
            });
        }

        public bool IsOnline()
        {
            try
            {
                // Any exception is read as offline, so callers cannot tell a failed check from a
                // missing connection.
                return _licenseManager.IsOnline(false);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"IsOnline failed: {ex.Message}");
                return false;
            }
        }

        public string DataLocation
        {
            get
            {
                try
                {
                    // DataLocation and LicenseFileName return an empty string on failure, and
                    // Licensing passes that into Path.Combine when it builds the license file
                    // path.
                    return _licenseManager.DataLocation;
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"DataLocation failed: {ex.Message}");
                    return string.Empty;
                }
            }
        }

        public string LicenseFileName
        {
            get
            {
                try
                {
                    return _licenseManager.LicenseFileName;
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"LicenseFileName failed: {ex.Message}");
                    return string.Empty;
                }
            }
        }
    }
}
