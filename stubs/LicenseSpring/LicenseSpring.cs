// Stand-in for the licence server SDK (LicenseSpring) that 021's SoftwareLicensing calls.
// Written from the callers (LicenseManagerWrapper, LicenseWrapper, LicenseSpringConfig,
// LicenseExceptionHandler, Licensing). The licence server it stands for always refuses:
// no local licence exists, every activation, trial, relink or offline activation fails.
using System;
using System.Collections.Generic;

namespace LicenseSpring
{
    /// <summary>
    /// A caller must call Initialize on the shared LicenseManager before any other request, or
    /// EnsureInitialized throws LicenseSpringException. After that, CurrentLicense gives null, and
    /// each activation, trial, relink and offline call throws its own exception subtype. Callers
    /// that branch on exception type therefore reach a different handler for each call, but never a
    /// success path.
    /// </summary>
    public enum DeviceIDAlgorithm
    {
        Default = 0,
        Gen1 = 1,
        Gen2 = 2,
        Gen3 = 3
    }

    public class ExtendedOptions
    {
        public string LicenseFilePath { get; set; }
        public string HardwareID { get; set; }
        public bool CollectNetworkInfo { get; set; }
        public DeviceIDAlgorithm DeviceIdAlgorithm { get; set; }
        public bool EnableLogging { get; set; }
        public bool ProtectOfflineActivation { get; set; }
    }

    public class Configuration
    {
        public Configuration(string apiKey, string sharedKey, string productCode, string appName, string appVersion, ExtendedOptions options = null)
        {
            ApiKey = apiKey;
            SharedKey = sharedKey;
            ProductCode = productCode;
            AppName = appName;
            AppVersion = appVersion;
            Options = options ?? new ExtendedOptions();
        }

        public string ApiKey { get; }
        public string SharedKey { get; }
        public string ProductCode { get; }
        public string AppName { get; }
        public string AppVersion { get; }
        public ExtendedOptions Options { get; }
    }

    /// <summary>A licence key (or user) identifying a licence.</summary>
    public class LicenseID
    {
        public string Key { get; private set; } = string.Empty;

        public static LicenseID FromKey(string key) => new LicenseID { Key = key?.Trim() ?? string.Empty };

        public bool IsEmpty() => string.IsNullOrEmpty(Key);
    }

    public class LicenseFeature
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public interface ILicense
    {
        bool IsValid();
        bool IsTrial();
        string Key();
        int DaysRemaining();
        void LocalCheck();
        void Check(string installationFile = null);
        DateTime? FloatingEndDateTime();
        void Register();
        LicenseFeature[] Features();
        bool Deactivate(bool removeLocalData = false);
        string DeactivateOffline(string deactivationRequestFile = null);
    }

    /// <summary>An empty, never valid licence (what the SDK hands out before a licence is loaded).</summary>
    public class License : ILicense
    {
        public bool IsValid() => false;
        public bool IsTrial() => false;
        public string Key() => string.Empty;
        public int DaysRemaining() => 0;
        public void LocalCheck() => throw new LicenseNotFoundException("No licence is stored on this device.");
        public void Check(string installationFile = null) => throw new LicenseNotFoundException("The licence server does not know this licence.");
        public DateTime? FloatingEndDateTime() => null;
        public void Register() => throw new LicenseActivationException("The licence server refused the registration.");
        public LicenseFeature[] Features() => new LicenseFeature[0];
        public bool Deactivate(bool removeLocalData = false) => throw new LicenseNotFoundException("No licence to deactivate.");
        public string DeactivateOffline(string deactivationRequestFile = null) => throw new LicenseNotFoundException("No licence to deactivate.");
    }

    public interface ILicenseManager
    {
        bool IsInitialized();
        void Initialize(Configuration configuration);
        ILicense CurrentLicense();
        void ReloadLicense();
        ILicense ActivateLicense(LicenseID licenseId);
        LicenseID GetTrialLicense(string email, string policyCode);
        ILicense RelinkLicense(DeviceIDAlgorithm algorithm);
        string GetOfflineActivationFile(LicenseID licenseId, string path);
        ILicense ActivateLicenseOffline(string activationResponseFile);
        void ClearLocalStorage();
        bool IsOnline(bool refresh);
        string DataLocation { get; }
        string LicenseFileName { get; }
    }

    /// <summary>
    /// The licence manager. It keeps the configuration; the server behind it refuses every
    /// request, so no licence ever becomes current.
    /// </summary>
    public class LicenseManager : ILicenseManager
    {
        private static readonly LicenseManager _instance = new LicenseManager();
        private Configuration _configuration;

        public static LicenseManager GetInstance() => _instance;

        public bool IsInitialized() => _configuration != null;

        public void Initialize(Configuration configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        private void EnsureInitialized()
        {
            if (_configuration == null)
                throw new LicenseSpringException("The licence manager is not initialized.");
        }

        public ILicense CurrentLicense()
        {
            EnsureInitialized();
            return null;
        }

        public void ReloadLicense()
        {
            EnsureInitialized();
            throw new LicenseNotFoundException("No licence is stored on this device.");
        }

        public ILicense ActivateLicense(LicenseID licenseId)
        {
            EnsureInitialized();
            throw new LicenseActivationException("The licence server refused the activation.");
        }

        public LicenseID GetTrialLicense(string email, string policyCode)
        {
            EnsureInitialized();
            throw new CannotBeActivatedNowException("The licence server refused the trial licence.");
        }

        public ILicense RelinkLicense(DeviceIDAlgorithm algorithm)
        {
            EnsureInitialized();
            throw new DeviceNotLicensedException("The licence server refused to relink this device.");
        }

        public string GetOfflineActivationFile(LicenseID licenseId, string path)
        {
            EnsureInitialized();
            throw new ActivationFileException("The licence server refused the offline activation request.");
        }

        public ILicense ActivateLicenseOffline(string activationResponseFile)
        {
            EnsureInitialized();
            throw new SignatureMismatchException("The activation file is not signed by the licence server.");
        }

        /// <summary>
        /// This stub does nothing here, unlike the SDK, which removes the licence data stored on
        /// the device.
        /// </summary>
        public void ClearLocalStorage()
        {
        }

        /// <summary>
        /// This stub always returns true and ignores refresh, unlike the SDK, which checks whether
        /// the licence server can be reached.
        /// </summary>
        public bool IsOnline(bool refresh) => true;

        public string DataLocation => _configuration?.Options.LicenseFilePath ?? string.Empty;

        public string LicenseFileName => "License.key";
    }

    public class LicenseSpringException : Exception
    {
        public LicenseSpringException(string message) : base(message) { }
    }

    public class LicenseDisabledException : LicenseSpringException { public LicenseDisabledException(string m) : base(m) { } }
    public class LicenseInactiveException : LicenseSpringException { public LicenseInactiveException(string m) : base(m) { } }
    public class TrialLicenseExpiredException : LicenseSpringException { public TrialLicenseExpiredException(string m) : base(m) { } }
    public class LicenseExpiredException : LicenseSpringException { public LicenseExpiredException(string m) : base(m) { } }
    public class LicenseNotFoundException : LicenseSpringException { public LicenseNotFoundException(string m) : base(m) { } }
    public class LicenseDeletedException : LicenseSpringException { public LicenseDeletedException(string m) : base(m) { } }
    public class LicenseStateException : LicenseSpringException { public LicenseStateException(string m) : base(m) { } }
    public class LicenseActivationException : LicenseSpringException { public LicenseActivationException(string m) : base(m) { } }
    public class DeviceNotLicensedException : LicenseSpringException { public DeviceNotLicensedException(string m) : base(m) { } }
    public class CannotBeActivatedNowException : LicenseSpringException { public CannotBeActivatedNowException(string m) : base(m) { } }
    public class DeviceBlacklistedException : LicenseSpringException { public DeviceBlacklistedException(string m) : base(m) { } }
    public class ProductNotFoundException : LicenseSpringException { public ProductNotFoundException(string m) : base(m) { } }
    public class ProductMismatchException : LicenseSpringException { public ProductMismatchException(string m) : base(m) { } }
    public class AppVersionNotFoundException : LicenseSpringException { public AppVersionNotFoundException(string m) : base(m) { } }
    public class ActivationFileException : LicenseSpringException { public ActivationFileException(string m) : base(m) { } }
    public class SignatureMismatchException : LicenseSpringException { public SignatureMismatchException(string m) : base(m) { } }
    public class LocalLicenseException : LicenseSpringException { public LocalLicenseException(string m) : base(m) { } }
    public class DateTimeCheatingException : LicenseSpringException { public DateTimeCheatingException(string m) : base(m) { } }
    public class DateHeaderInvalidException : LicenseSpringException { public DateHeaderInvalidException(string m) : base(m) { } }
    public class RequestDateInvalidException : LicenseSpringException { public RequestDateInvalidException(string m) : base(m) { } }
    public class NetworkException : LicenseSpringException { public NetworkException(string m) : base(m) { } }
    public class LicenseServerException : LicenseSpringException { public LicenseServerException(string m) : base(m) { } }
    public class APINotFoundException : LicenseSpringException { public APINotFoundException(string m) : base(m) { } }
}
