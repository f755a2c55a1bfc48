/*
 * Implements ILicensing as a lazily created singleton on top of LicenseManagerWrapper. It keeps
 * the loaded license in an ILicenseWrapper and reports each valid or invalid local check to
 * OfflineGracePeriodManager, so a failed check can still come out as InGracePeriod. Instance must
 * be used first: it builds the object, then Init creates the license directory with its hidden
 * Data subfolder, initializes the library and points the grace-period manager at the library's
 * data location. InitLicense reloads the stored license and runs the full check, caching the
 * result that ReCheck returns. Activation and deactivation record the activation date in a JSON
 * metadata file under Data.
 */
using LicenseSpring;
using System;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using Solnolia.Common.Properties;
using Newtonsoft.Json;

namespace Solnolia.Common.SoftwareLicensing
{
    using Resources = Solnolia.Common.Properties.Resources;
    public class Licensing : ILicensing
    {
        /// <summary>
        /// Policy code sent with every trial request made by ActivateTrialLicense.
        /// </summary>
        private const string TrialLicensePolicyCode = "trlp";
        private static Licensing? _instance; // static instance
        private readonly ILicenseManagerWrapper _licManager;
        private readonly OfflineGracePeriodManager _offlineGracePeriodManager;
        /// <summary>
        /// Persisted as indented JSON in Data/.lmd; ActivatedOn holds either a short date string or
        /// the NotActivated resource text.
        /// </summary>
        private class LicenseMetaData
        {
            public string ActivatedOn { get; set; } = string.Empty;
        }
        private LicenseMetaData _licenseMetaData;
        /// <summary>
        /// Cached reachability; it stays false until IsOnline(true) is first called, since nothing
        /// else sets it.
        /// </summary>
        private bool _isOnline;

        /// <summary>
        /// Creates the instance and runs Init on first access only; the internal test constructor
        /// bypasses both this property and Init.
        /// </summary>
        public static ILicensing Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Licensing();
                    _instance.Init();
                }

                return _instance;
            }
        }
        /// <summary>
        /// Reads the metadata file first. If it is missing or holds no date, the date comes from
        /// the registry value License/ActivatedOn (NotActivated by default) and is written back, so
        /// later reads use the file. WriteLicenseMetaData creates the Data folder itself, so this
        /// works before Init has set up the directory.
        /// </summary>
        private Licensing()
        {
            _licManager = new LicenseManagerWrapper();
            CurrentLicense = new LicenseWrapper();
            _offlineGracePeriodManager = new OfflineGracePeriodManager();
            _licenseMetaData = new LicenseMetaData();
            ReadLicenseMetaData();
            if (string.IsNullOrEmpty(_licenseMetaData.ActivatedOn))
            {
                var activationDate = RegistryHelper.GetTypedValue("License", "ActivatedOn", Resources.NotActivated);
                _licenseMetaData.ActivatedOn = activationDate;
                WriteLicenseMetaData();
            }
        }

        /// <summary>
        /// Constructor for unit testing with dependency injection
        /// </summary>
        internal Licensing(ILicenseManagerWrapper licManager, ILicenseWrapper currentLicense, OfflineGracePeriodManager offlineGracePeriodManager)
        {
            _licManager = licManager;
            CurrentLicense = currentLicense;
            _offlineGracePeriodManager = offlineGracePeriodManager;
            // Starts with empty metadata and reads neither the registry nor the metadata file.
            _licenseMetaData = new LicenseMetaData();
        }

        private void Init()
        {
            var backupDir = Path.Combine(LicenseSpringConfig.NewLicenseDirectory, "Data");
            // Runs when either folder is missing; CreateDirectory does nothing for an existing
            // folder, and the Users rule is applied again to both folders.
            if (!Directory.Exists(LicenseSpringConfig.NewLicenseDirectory) || !Directory.Exists(backupDir))
            {
                Directory.CreateDirectory(LicenseSpringConfig.NewLicenseDirectory);
                // Built-in Users get Modify so that non-administrator accounts can write license
                // files in the machine-wide folder.
                GrantUsersModifyAccess(new DirectoryInfo(LicenseSpringConfig.NewLicenseDirectory));

                Directory.CreateDirectory(Path.Combine(LicenseSpringConfig.NewLicenseDirectory, "Data"));
                GrantUsersModifyAccess(new DirectoryInfo(backupDir));
                SetFileHidden(backupDir);
                
                Trace.TraceInformation("created license dir and/or backup dir");
                
            }
            
            // Skipped when the library reports it is already initialized; the returned
            // LicenseErrorInfo is not inspected here.
            if (!_licManager.IsInitialized())
            {
                var configuration = LicenseSpringConfig.CreateConfiguration();
                _licManager.Initialize(configuration);
            }

            // Must come after initialization, because DataLocation is read from the configured
            // library; on failure it is an empty string.
            _offlineGracePeriodManager.Init(_licManager.DataLocation);
        }

        /// <summary>
        /// Sets exactly Hidden and NotContentIndexed, replacing the path's other attributes; any
        /// failure is ignored.
        /// </summary>
        private static void SetFileHidden(string filePath)
        {
            try
            {
                if (File.Exists(filePath) || Directory.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Hidden | FileAttributes.NotContentIndexed);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Any failure, such as a missing or malformed file, leaves _licenseMetaData as it was,
        /// while a JSON null yields a fresh empty object.
        /// </summary>
        private void ReadLicenseMetaData()
        {
            try
            {
                var path = Path.Combine(LicenseSpringConfig.NewLicenseDirectory, "Data", ".lmd");
                var jsonString = File.ReadAllText(path);
                _licenseMetaData = JsonConvert.DeserializeObject<LicenseMetaData>(jsonString) ?? new LicenseMetaData();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Write failures are swallowed, so the in-memory date can differ from the one on disk.
        /// </summary>
        private void WriteLicenseMetaData()
        {
            try
            {
                Directory.CreateDirectory(Path.Combine(LicenseSpringConfig.NewLicenseDirectory, "Data"));
                File.WriteAllText(Path.Combine(LicenseSpringConfig.NewLicenseDirectory, "Data", ".lmd"), JsonConvert.SerializeObject(_licenseMetaData, Formatting.Indented));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds an Allow Modify rule for the built-in Users group that files and folders below
        /// inherit; the FileInfo overload does the same without inheritance.
        /// </summary>
        protected virtual void GrantUsersModifyAccess(DirectoryInfo dirInfo)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return; // file ACLs exist on Windows only
            var ar = new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                FileSystemRights.Modify,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow
            );
            var ds = dirInfo.GetAccessControl();
            ds.AddAccessRule(ar);
            dirInfo.SetAccessControl(ds);
        }

        protected virtual void GrantUsersModifyAccess(FileInfo fileInfo)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return; // file ACLs exist on Windows only
            var ar = new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                FileSystemRights.Modify,
                InheritanceFlags.None,
                PropagationFlags.None,
                AccessControlType.Allow
            );
            var ds = fileInfo.GetAccessControl();
            ds.AddAccessRule(ar);
            fileInfo.SetAccessControl(ds);
        }

        /// <summary>
        /// A failed reload is returned as is, and GetLicenseLocal has already handed that error to
        /// SetLicense; otherwise the full check result is cached for ReCheck.
        /// </summary>
        public LicenseErrorInfo InitLicense()
        {
            var result = GetLicenseLocal();
            if (result.ErrorCode != LicenseErrorCodes.Success)
            {
                return result;
            }

            var resultCheck = FullCheckLicense();
            CurrentLicense.ResultCheck = resultCheck;
            return resultCheck;
        }

        /// <summary>
        /// Returns the last cached check result without running any check.
        /// </summary>
        public LicenseErrorInfo ReCheck()
        {
            return CurrentLicense.ResultCheck;
        }

        private LicenseErrorInfo FullCheckLicense()
        {
            if (!CurrentLicense.HasLicense)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.LicenseInactive);
            }

            var resultCheck = CheckLicenseLocal();
            if (resultCheck.ErrorCode != LicenseErrorCodes.Success)
            {
                Trace.TraceInformation("Exception in LicManager.CurrentLicense or CheckLicenseLocal\n" + resultCheck.Message);
                // An expired trial is deactivated again here with force, so local storage and
                // metadata are cleared even if the server-side deactivation fails.
                if (resultCheck.ErrorCode == LicenseErrorCodes.TrialLicenseExpired)
                {
                    DeactivateLicense(true);
                }
            }

            return resultCheck;
        }


        /// <summary>
        /// Maps the wrapper's local check. Success records the license as valid with the
        /// grace-period manager. DeviceNotLicensed and LicenseInactive become InGracePeriod or
        /// GracePeriodExpired. An expired trial is deactivated. Any other code passes through
        /// unchanged.
        /// </summary>
        private LicenseErrorInfo CheckLicenseLocal(bool relink = false)
        {
            Console.WriteLine("License successfully loaded, performing local check of the license...");
            var resultCheck = CurrentLicense.LocalCheck();
            switch (resultCheck.ErrorCode)
            {
                case LicenseErrorCodes.Success:
                    // License is valid - record successful validation
                    var editionName = GetCurrentEdition();
                    _offlineGracePeriodManager.OnLicenseValid(CurrentLicense.LicenseKey, editionName);
                    return LicenseErrorInfo.Success;

                case LicenseErrorCodes.DeviceNotLicensed:
                    // License invalid, check grace period
                    return CheckOfflineGracePeriod(null, LicenseErrorCodes.DeviceNotLicensed);

                case LicenseErrorCodes.TrialLicenseExpired:
                    DeactivateLicense();
                    return new LicenseErrorInfo(LicenseErrorCodes.TrialLicenseExpired);

                case LicenseErrorCodes.LicenseInactive:
                    // License invalid, check grace period
                    return CheckOfflineGracePeriod(null, LicenseErrorCodes.LicenseInactive);
                
                default:
                    return resultCheck;
            }
        }

        /// <summary>
        /// Checks if we're within the offline grace period.
        /// </summary>
        private LicenseErrorInfo CheckOfflineGracePeriod(Exception originalException, LicenseErrorCodes originalErrorCode)
        {
            try
            {
                var licenseKey = CurrentLicense.LicenseKey;
                var editionName = GetCurrentEdition();

                // Check if grace period allows continued use
                var gracePeriodResult = _offlineGracePeriodManager.OnLicenseInvalid(licenseKey, editionName);

                // InGracePeriod is a distinct code, so callers that accept only Success must
                // handle it to let the user continue; the GracePeriodResult and its message travel
                // with it.
                if (gracePeriodResult.IsValid)
                {
                    // Within grace period - allow operation but warn user
                    Trace.TraceInformation($"License invalid but grace period active: {gracePeriodResult.Message}");
                    return new LicenseErrorInfo(LicenseErrorCodes.InGracePeriod, gracePeriodResult);
                }
                else
                {
                    // Grace period expired - must reactivate
                    Trace.TraceWarning($"Grace period expired: {gracePeriodResult.Message}");
                    return new LicenseErrorInfo(LicenseErrorCodes.GracePeriodExpired, gracePeriodResult);
                }
            }
            catch (Exception ex)
            {
                // If grace period check fails, fall back to original error
                Trace.TraceError($"Grace period check failed: {ex.Message}");
                // Both callers pass a null exception, so this fallback carries the original code
                // with an empty message.
                return new LicenseErrorInfo(originalErrorCode, originalException);
            }
        }

        /// <summary>
        /// Gets the current edition name ("Developer", "Service" or "Unknown").
        /// </summary>
        private string GetCurrentEdition()
        {
            // Developer wins when both flags are set; the name is passed to the grace-period
            // manager together with the key.
            if (CurrentLicense.IsDeveloperEdition)
                return "Developer";
            if (CurrentLicense.IsServiceEdition)
                return "Service";
            return "Unknown";
        }

        private LicenseErrorInfo CheckLicenseOnline()
        {
            if (!IsOnline())
            {
                return new LicenseErrorInfo(LicenseErrorCodes.NetworkError);
            }

            return CurrentLicense.Check();
        }

        /// <summary>
        /// Reloads the License from the local storage
        /// </summary>
        private LicenseErrorInfo GetLicenseLocal()
        {
            // On success the loaded license is stored with a placeholder Unknown result, which
            // InitLicense then replaces with the full check; on failure the load error is handed
            // to SetLicense with no license.
            var resultLoad = ReloadLicense();
            if (resultLoad.ErrorCode == LicenseErrorCodes.Success)
            {
                CurrentLicense.SetLicense(_licManager.CurrentLicense(), new LicenseErrorInfo(LicenseErrorCodes.Unknown));
            }
            else
            {
                CurrentLicense.SetLicense(null, resultLoad);
            }

            return resultLoad;
        }
        public ILicenseWrapper CurrentLicense { get; }
        private LicenseErrorInfo ReloadLicense()
        {
            var result = _licManager.ReloadLicense();
            return result;
        }
        /// <summary>
        /// Creates the request file for offline activation
        /// </summary>
        public LicenseErrorInfo CreateOfflineActivationFile(string licenseKey, ref string pathActivationRequestFile)
        {
            // A key that yields an empty LicenseID is rejected as InvalidLicenseKey before the
            // library is called.
            var licenseId = LicenseID.FromKey(licenseKey);
            if (licenseId.IsEmpty())
            {
                return new LicenseErrorInfo(LicenseErrorCodes.InvalidLicenseKey);
            }
            var result = _licManager.GetOfflineActivationFile(licenseId, pathActivationRequestFile, out string filePath);
            // On return the ref argument holds the path the library wrote, or an empty string if
            // creation failed.
            pathActivationRequestFile = filePath;

            return result;
        }

        public LicenseErrorInfo DeactivateLicenseOffline(ref string pathDeactivationRequestFile)
        {
            var pathCopy = pathDeactivationRequestFile;
            var resultDeactivate = CurrentLicense.DeactivateOffline(out var requestFile, pathCopy);
            if (resultDeactivate.ErrorCode == LicenseErrorCodes.Success)
            {
                // Local storage and the activation date are cleared only when the offline
                // deactivation succeeded; the ref argument receives the request file path either
                // way.
                _licManager.ClearLocalStorage();
                _licenseMetaData.ActivatedOn = Resources.NotActivated;
                WriteLicenseMetaData();
            }

            pathDeactivationRequestFile = requestFile;
            return resultDeactivate;
        }

        public LicenseErrorInfo ActivateLicenseOffline(string activationResponseFile)
        {
            var result = _licManager.ActivateLicenseOffline(activationResponseFile, out var license);
            if (result.ErrorCode == LicenseErrorCodes.Success)
            {
                // Users get Modify on the new license file before it is stored, and the date is
                // saved in the current culture's short date format.
                GrantUsersModifyAccess(new FileInfo(Path.Combine(_licManager.DataLocation, _licManager.LicenseFileName)));
                _licenseMetaData.ActivatedOn = DateTime.Now.ToShortDateString();
                WriteLicenseMetaData();
                CurrentLicense.SetLicense(license, LicenseErrorInfo.Success);
                
                // Initialize offline grace period tracking
                _offlineGracePeriodManager.OnLicenseValid(CurrentLicense.LicenseKey, GetCurrentEdition());
            }
            return result;
        }

        /// <summary>
        /// Always attempts Deactivate(true) first. Because | does not short-circuit,
        /// forceDeleteLicense clears local storage and metadata even when deactivation failed, and
        /// the returned value is still the deactivation result.
        /// </summary>
        public LicenseErrorInfo DeactivateLicense(bool forceDeleteLicense = false)
        {
            var result = CurrentLicense.Deactivate(true);
            if (result.ErrorCode == LicenseErrorCodes.Success | forceDeleteLicense)
            {
                _licManager.ClearLocalStorage();
                // Also removes the per-user LocalApplicationData folder; Directory.Delete without
                // recursion fails on a non-empty folder, and that failure is only traced.
                var oldConfigFileFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LicenseSpring", LicenseSpringConfig.ProductCodeJetSym);
                try
                {
                    Directory.Delete(oldConfigFileFolder);
                }
                catch (Exception ex)
                {
                    Trace.TraceError("Could not delete license dir in old place: " + ex.Message);
                }
                _licenseMetaData.ActivatedOn = Resources.NotActivated;
                WriteLicenseMetaData();
            }
            return result;
        }

        public string ActivatedOn()
        {
            // Re-reads the metadata file on every call; without a loaded license, NotActivated is
            // returned whatever the file says.
            if (CurrentLicense.HasLicense)
            {
                ReadLicenseMetaData();
                return _licenseMetaData.ActivatedOn;
            }
            return Resources.NotActivated;

        }

        public LicenseErrorInfo ActivateLicense(string licenseKey)
        {
            // Skips the server call when the same key is already loaded and its cached check
            // succeeded; an InGracePeriod result does not count, so activation is attempted again.
            if (CurrentLicense.HasLicense && CurrentLicense.LicenseKey == licenseKey && CurrentLicense.ResultCheck.ErrorCode == LicenseErrorCodes.Success)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.Success);
            }

            var licenseId = LicenseID.FromKey(licenseKey);
            return ActivateLicense(licenseId);
        }

        public LicenseErrorInfo ActivateTrialLicense()
        {
            // The library returns a LicenseID for the trial, which is then activated like a
            // purchased key; a LicenseExpired result from either step is reported as
            // TrialLicenseExpired with the same message.
            var resultTrialLicense = _licManager.GetTrialLicense(null, TrialLicensePolicyCode, out var result);
            if (resultTrialLicense.ErrorCode == LicenseErrorCodes.Success)
            {
                resultTrialLicense = ActivateLicense(result);
            }
            if (resultTrialLicense.ErrorCode == LicenseErrorCodes.LicenseExpired)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.TrialLicenseExpired, resultTrialLicense.Message);
            }
            return resultTrialLicense;
        }

        private LicenseErrorInfo ActivateLicense(LicenseID licenseId)
        {

            if (licenseId.IsEmpty())
            {
                Trace.TraceInformation($"License couldn't be activated\n");
                return new LicenseErrorInfo(LicenseErrorCodes.InvalidLicenseKey);
            }
            var result = _licManager.ActivateLicense(licenseId);
            // Users get Modify on the license file path before the activation result is checked.
            GrantUsersModifyAccess(new FileInfo(Path.Combine(_licManager.DataLocation, _licManager.LicenseFileName)));

            if (result.ErrorCode == LicenseErrorCodes.Success)
            {

                // The wrapper's current license is stored with a Success result, then the
                // grace-period manager is told that this key and edition are valid.
                CurrentLicense.SetLicense(_licManager.CurrentLicense(), LicenseErrorInfo.Success);
                
                // Initialize offline grace period tracking
                _offlineGracePeriodManager.OnLicenseValid(CurrentLicense.LicenseKey, GetCurrentEdition());
                
                Trace.TraceInformation("License activated successfully\n");
                
                _licenseMetaData.ActivatedOn = DateTime.Now.ToShortDateString();
                WriteLicenseMetaData();
            }


            return result;
        }

        public bool IsOnline(bool refresh = false)
        {
            // Only a refresh queries the library; otherwise the cached flag is returned, which is
            // false before the first refresh.
            if (refresh)
            {
                _isOnline = _licManager.IsOnline();
            }

            return _isOnline;
        }

    }
}
