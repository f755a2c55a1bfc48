/*
 * Tracks an offline grace period that lets the last valid license edition keep working for a
 * limited time after license checks start failing. Init loads the persisted state and corruption
 * flag, and must run before the other methods because they dereference that state.
 * OnLicenseInvalid opens a period on the first failure and evaluates it against the injected
 * clock; OnLicenseValid and ResetGracePeriod close an open period into the history. Every public
 * entry point holds _stateLock, and state changes are written back through the secure storage.
 */
using System;
using System.Diagnostics;

namespace Solnolia.Common.SoftwareLicensing
{
    public class OfflineGracePeriodManager
    {
        /// <summary>
        /// Elapsed days below 3 are silent, from 3 up to 10 show warnings, and from 10 on the
        /// period is expired.
        /// </summary>
        private const int SilentGracePeriodDays = 3;
        private const int TotalGracePeriodDays = 10;
        /// <summary>
        /// Total save attempts on the recovery path, which means one retry after deleting the
        /// stored state.
        /// </summary>
        private const int SaveRetryCount = 2;

        private readonly ISecureGracePeriodStorage _secureStorage;
        private readonly IDateTimeProvider _dateTime;
        /// <summary>
        /// True only with the public constructor; the internal one, which accepts injected storage
        /// and clock, turns off the delete-and-retry behaviour.
        /// </summary>
        private readonly bool _enableSaveRecovery;

        private LicenseGracePeriodState? _state;
        /// <summary>
        /// While true, OnLicenseInvalid refuses any grace period, even one already running; only a
        /// successful save in OnLicenseValid clears it.
        /// </summary>
        private bool _storageCorrupted;
        private readonly object _stateLock = new object();

        public OfflineGracePeriodManager()
        {
            _secureStorage = new SecureGracePeriodStorage();
            _dateTime = SystemDateTimeProvider.Instance;
            _enableSaveRecovery = true;
        }

        internal OfflineGracePeriodManager(
            ISecureGracePeriodStorage storage,
            IDateTimeProvider? dateTime = null)
        {
            _secureStorage = storage;
            _dateTime = dateTime ?? SystemDateTimeProvider.Instance;
            _enableSaveRecovery = false;
        }


        public void Init(string rootFolderPath)
        {
            // Storage is initialised with the folder before loading, and the state and corruption
            // flag are replaced together under the lock.
            _secureStorage.Init(rootFolderPath);

            lock (_stateLock)
            {
                var loadResult = _secureStorage.LoadState();
                _state = loadResult.State;
                _storageCorrupted = loadResult.IsCorrupted;
            }
        }

        /// <summary>
        /// Call when license validates successfully.
        /// Closes any active grace period and clears the corruption flag once the state is saved.
        /// </summary>
        public void OnLicenseValid(string licenseKey, string edition)
        {
            lock (_stateLock)
            {
                // The open period is moved into History before the key and edition change, so the
                // entry records the key in effect during that period.
                CloseActivePeriod(_dateTime.UtcNow, corrupted: false);

                _state.LastValidLicenseKey = licenseKey;
                _state.LastValidEdition = edition;

                // If the save fails the corruption flag stays as it was, so a corrupted store
                // keeps denying grace until a save succeeds.
                if (SaveState())
                    _storageCorrupted = false;
            }
        }

        /// <summary>
        /// Call when license is invalid and you need to decide grace period status.
        /// Starts grace period on first invalid, returns current status otherwise.
        /// </summary>
        public GracePeriodResult OnLicenseInvalid(string lastKnownLicenseKey, string lastKnownEdition)
        {
            lock (_stateLock)
            {
                if (_storageCorrupted)
                {
                    Trace.TraceWarning("Grace period denied: storage corruption or tampering was detected.");
                    return Corrupted();
                }

                var now = _dateTime.UtcNow;

                // Only the first failing call starts the clock; later calls reuse the stored
                // start, so repeated checks cannot extend the period.
                if (!_state.GracePeriodStartedAt.HasValue)
                {
                    // Null or empty arguments fall back to the values already in the state, e.g. a
                    // null edition keeps a stored "Developer".
                    string effectiveKey = !string.IsNullOrEmpty(lastKnownLicenseKey)
                        ? lastKnownLicenseKey
                        : _state.LastValidLicenseKey;

                    string effectiveEdition = !string.IsNullOrEmpty(lastKnownEdition)
                        ? lastKnownEdition
                        : _state.LastValidEdition;

                    _state.GracePeriodStartedAt = now;
                    _state.LastValidLicenseKey = effectiveKey;
                    _state.LastValidEdition = effectiveEdition;
                    _state.UserHasBeenNotified = false;
                    _state.LastNotificationDate = null;

                    // The save result is ignored; the in-memory start still applies for this
                    // process even if it was not persisted.
                    SaveState();
                }

                return Evaluate(now);
            }
        }

        /// <summary>
        /// Returns the live state object, not a copy; it is null before Init.
        /// </summary>
        public LicenseGracePeriodState GetCurrentState()
        {
            lock (_stateLock)
            {
                return _state;
            }
        }

        /// <summary>
        /// Closes the period but, unlike OnLicenseValid, leaves the corruption flag and the last
        /// key and edition untouched.
        /// </summary>
        public void ResetGracePeriod()
        {
            lock (_stateLock)
            {
                CloseActivePeriod(_dateTime.UtcNow, corrupted: false);
                SaveState();
            }
        }

        // ---------- internal ----------

        private GracePeriodResult Evaluate(DateTime now)
        {
            // The only caller sets the start before evaluating, so this branch is reached only if
            // the state somehow lacks a start.
            if (!_state.GracePeriodStartedAt.HasValue)
                return Expired();

            var elapsed = now - _state.GracePeriodStartedAt.Value;

            if (elapsed.TotalDays >= TotalGracePeriodDays)
                return Expired();

            // Worked example: 4.5 days elapsed leaves 5.5, rounded up to 6, and since 4.5 is at
            // least 3 the warning says 6 more days; at 9.2 days the 0.8 left rounds up to 1 and
            // the plural suffix is dropped.
            var daysRemaining = TotalGracePeriodDays - elapsed.TotalDays;
            var daysRemainingInt = Math.Max(0, (int)Math.Ceiling(daysRemaining));

            bool inSilent = elapsed.TotalDays < SilentGracePeriodDays;
            bool inWarning = !inSilent;
            bool shouldNotify = inWarning;

            const string warningMsg =
                "There are some issues with your local license. You can continue using your " +
                "currently licensed version for {0} more day{1} before JetSym switches to demo " +
                "mode. Please contact support.";

            string msg = inSilent
                ? "Operating in silent grace period"
                : string.Format(warningMsg, daysRemainingInt, daysRemainingInt == 1 ? "" : "s");

            return new GracePeriodResult
            {
                IsValid = true,
                InSilentPeriod = inSilent,
                InWarningPeriod = inWarning,
                DaysRemaining = daysRemainingInt,
                ShouldShowNotification = shouldNotify,
                LastValidEdition = _state.LastValidEdition,
                Message = msg,
                IsCorrupted = false
            };
        }

        /// <summary>
        /// Used when no period is open or ten days have passed; LastValidEdition is left null.
        /// </summary>
        private static GracePeriodResult Expired()
        {
            return new GracePeriodResult
            {
                IsValid = false,
                InSilentPeriod = false,
                InWarningPeriod = false,
                DaysRemaining = 0,
                ShouldShowNotification = false,
                Message = "Grace period expired. Please contact support.",
                IsCorrupted = false
            };
        }

        private static GracePeriodResult Corrupted()
        {
            return new GracePeriodResult
            {
                IsValid = false,
                InSilentPeriod = false,
                InWarningPeriod = false,
                DaysRemaining = 0,
                ShouldShowNotification = false,
                Message = "License storage corrupted or tampered. Please contact support.",
                IsCorrupted = true
            };
        }

        /// <summary>
        /// Returns without change when no period is open, so callers can invoke it unconditionally;
        /// otherwise it appends a history entry with the current key and clears the start and
        /// notification fields.
        /// </summary>
        private void CloseActivePeriod(DateTime endedAt, bool corrupted)
        {
            if (!_state.GracePeriodStartedAt.HasValue)
                return;

            _state.History.Add(new GracePeriodHistoryEntry
            {
                HardwareId = GetHardwareId(),
                LicenseKey = _state.LastValidLicenseKey,
                StartedAt = _state.GracePeriodStartedAt.Value,
                EndedAt = endedAt,
                IsCorrupted = corrupted
            });

            _state.GracePeriodStartedAt = null;
            _state.UserHasBeenNotified = false;
            _state.LastNotificationDate = null;
        }

        private static string GetHardwareId()
        {
            try
            {
                // Machine and user names joined by a bar; any exception while reading them yields
                // "unknown".
                return Environment.MachineName + "|" + Environment.UserName;
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// Returns whether the state was written; OnLicenseValid relies on this to clear the
        /// corruption flag.
        /// </summary>
        private bool SaveState()
        {
            // Fast path for unit tests: no disk retries, no file deletion.
            if (!_enableSaveRecovery)
            {
                try
                {
                    _secureStorage.SaveState(_state);
                    return true;
                }
                catch (Exception ex)
                {
                    Trace.TraceError("Failed to save grace period state: " + ex.Message);
                    return false;
                }
            }

            // Runtime path: retry once after deleting the stored state.
            for (int attempt = 1; attempt <= SaveRetryCount; attempt++)
            {
                try
                {
                    _secureStorage.SaveState(_state);
                    return true;
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"Failed to save grace period state (attempt {attempt}/{SaveRetryCount}): {ex.Message}");

                    // On the first failure the stored state is deleted and the save repeated; a
                    // second failure returns false, and a failed delete is only logged before the
                    // retry runs.
                    if (attempt >= SaveRetryCount)
                        return false;

                    // Before retrying, delete the potentially corrupted file
                    try
                    {
                        _secureStorage.DeleteState();
                    }
                    catch (Exception deleteEx)
                    {
                        Trace.TraceWarning("Failed to clean up grace period state before retry: " + deleteEx.Message);
                    }
                }
            }

            return false;
        }
    }
}
