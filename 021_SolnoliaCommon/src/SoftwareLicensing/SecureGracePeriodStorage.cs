using System;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Linq;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace Solnolia.Common.SoftwareLicensing
{
    /// <summary>
    /// Multi-layer storage for grace period state.
    /// Implements multiple redundant storage locations with integrity verification.
    /// </summary>
    internal class SecureGracePeriodStorage : ISecureGracePeriodStorage
    {
        private const string RegistryValueName = "GracePeriodData";
        private const string RegistryTimestampName = "GracePeriodTS";

        private string _rootFolder;

        // Cache of the full machine identifier string — computed on first use and reused.
        // The identifier is stable for the machine's lifetime so there is no reason to
        // re-query it on every encryption/decryption call.
        private static readonly Lazy<string> CachedMachineIdentifier =
            new Lazy<string>(BuildMachineIdentifier,
                System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
        /// <summary>
        /// Each stored blob is the HMAC (32 bytes), then the IV (16 bytes), then the AES
        /// ciphertext. For example, a 48-byte ciphertext gives 32 + 16 + 48 = 96 bytes.
        /// </summary>
        private const int AesIvLength = 16;
        private const int HmacLength = 32;

        // Unique identifiers for encryption key derivation
        private byte[] _machineKey;
        private byte[] _hmacKey;

        private static string RegistryKeyPath => RegistryHelper.RegistryRootProduct + @"\License";
        private string PrimaryFilePath => Path.Combine(_rootFolder, ".lgs");
        private string BackupFolder => Path.Combine(_rootFolder, "Data");
        private string BackupFilePath => Path.Combine(BackupFolder, ".lgb");
        private string ShadowFilePath => Path.Combine(_rootFolder, ".sys_state");

        /// <summary>
        /// Must run before Save, Load or Delete: it sets the folder all paths derive from, and both
        /// keys.
        /// </summary>
        public void Init(string rootFolderPath)
        {
            _rootFolder = rootFolderPath;

            // ensure the directory exists
            EnsureStorageDirectories();

            // Both keys hash the same cached machine identifier with different suffixes. They
            // differ from each other but stay stable across runs on the same hardware.
            _machineKey = GenerateMachineKey();
            _hmacKey = GenerateHmacKey();
        }

        /// <summary>
        /// Save grace period state to multiple storage locations with integrity protection.
        /// </summary>
        public void SaveState(LicenseGracePeriodState state)
        {
            try
            {
                // Recreates the folders in case they were removed since Init; the backup write
                // needs the Data folder.
                EnsureStorageDirectories();
                // Serialize state
                var jsonState = SerializeState(state);

                // Encrypt the state
                var encryptedData = EncryptData(jsonState);

                // Add HMAC for integrity verification
                var mac = ComputeHmac(encryptedData);
                // The MAC covers the IV and ciphertext together, so a change to either is caught
                // on load.
                var protectedData = new byte[mac.Length + encryptedData.Length];
                Buffer.BlockCopy(mac, 0, protectedData, 0, HmacLength);
                Buffer.BlockCopy(encryptedData, 0, protectedData, mac.Length, encryptedData.Length);

                // Save to multiple locations
                ClearFileAttributes(PrimaryFilePath);
                // The attribute clear just above is needed because File.WriteAllBytes fails with
                // access denied when overwriting a hidden file on Windows.
                File.WriteAllBytes(PrimaryFilePath, protectedData);
                SetFileHidden(PrimaryFilePath);

                ClearFileAttributes(BackupFilePath);
                File.WriteAllBytes(BackupFilePath, protectedData);
                SetFileHidden(BackupFilePath);

                ClearFileAttributes(ShadowFilePath);
                File.WriteAllBytes(ShadowFilePath, protectedData);
                SetFileHidden(ShadowFilePath);

                // Store in registry as additional backup
                SaveToRegistry(protectedData, state.GracePeriodStartedAt);

                // Store timestamp in file metadata as integrity check
                if (state.GracePeriodStartedAt.HasValue)
                {
                    // This is done after the write so the creation time holds the grace start.
                    // LoadState compares it to within one second.
                    StoreTimestampInFileAttribute(PrimaryFilePath, state.GracePeriodStartedAt.Value);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError($"Failed to save secure grace period state: {ex.Message}");
                // Rethrown so callers see a failed save. Registry and timestamp failures are only
                // logged and never reach here.
                throw;
            }
        }

        private void EnsureStorageDirectories()
        {
            if (!Directory.Exists(_rootFolder))
            {
                Directory.CreateDirectory(_rootFolder);
                System.Diagnostics.Trace.TraceInformation("created license dir");
            }

            var dataFolder = Path.Combine(_rootFolder, "Data");

            if (!Directory.Exists(dataFolder))
            {
                Directory.CreateDirectory(Path.Combine(_rootFolder, "Data"));
                // Only the Data folder is hidden; the root folder keeps its attributes.
                SetFileHidden(dataFolder);

                System.Diagnostics.Trace.TraceInformation("created license backup dir");
            }
        }

        /// <summary>
        /// Load grace period state from secure storage with integrity verification.
        /// </summary>
        public StorageLoadResult LoadState()
        {
            try
            {
                // Try to load from all storage locations
                var primaryData = TryLoadFromFile(PrimaryFilePath);
                // Each read falls back to null on its own, so one missing or unreadable copy never
                // stops the others.
                var backupData = TryLoadFromFile(BackupFilePath);
                var shadowData = TryLoadFromFile(ShadowFilePath);
                var registryData = TryLoadFromRegistry();

                // Verify consistency across all sources
                var verifiedData = VerifyConsistency(primaryData, backupData, shadowData, registryData);

                // Null means no copy exists or fewer than three copies agree. The caller then gets
                // a fresh state flagged as corrupted.
                if (verifiedData == null)
                {
                    System.Diagnostics.Trace.TraceWarning("Grace period data inconsistent or tampered - resetting");
                    return new StorageLoadResult(CreateNewState(), isCorrupted: true);
                }

                // Verify HMAC
                if (verifiedData.Length < HmacLength)
                {
                    System.Diagnostics.Trace.TraceWarning("Grace period data too short - corrupted");
                    return new StorageLoadResult(CreateNewState(), isCorrupted: true);
                }

                // The first 32 bytes are the stored MAC; the rest is the IV plus the ciphertext.
                var mac = new byte[HmacLength];
                var encryptedData = new byte[verifiedData.Length - HmacLength];
                Buffer.BlockCopy(verifiedData, 0, mac, 0, HmacLength);
                Buffer.BlockCopy(verifiedData, HmacLength, encryptedData, 0, encryptedData.Length);

                // The HMAC key also derives from the machine identifier. Data written on other
                // hardware, or while the identifier held its fallback text in one process but not
                // the other, fails here.
                var expectedMac = ComputeHmac(encryptedData);
                if (!CompareBytes(mac, expectedMac))
                {
                    System.Diagnostics.Trace.TraceWarning("Grace period HMAC verification failed - data tampered");
                    return new StorageLoadResult(CreateNewState(), isCorrupted: true);
                }

                // Decrypt and deserialize
                var jsonState = DecryptData(encryptedData);
                var state = DeserializeState(jsonState);

                // Verify timestamp consistency
                if (state.GracePeriodStartedAt.HasValue)
                {
                    var fileTimestamp = GetTimestampFromFileAttribute(PrimaryFilePath);
                    var registryTimestamp = GetTimestampFromRegistry();

                    // A mismatch is only logged; the loaded state is still returned as not
                    // corrupted.
                    if (!VerifyTimestampConsistency(state.GracePeriodStartedAt.Value, fileTimestamp, registryTimestamp))
                    {
                        System.Diagnostics.Trace.TraceWarning("Grace period timestamp verification failed - possible time manipulation");
                        // Don't reset, but note the discrepancy
                    }
                }

                return new StorageLoadResult(state, isCorrupted: false);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError($"Failed to load secure grace period state: {ex.Message}");
                // Any exception ends here as a fresh corrupted state instead of propagating,
                // including a blob too short for DecryptData.
                return new StorageLoadResult(CreateNewState(), isCorrupted: true);
            }
        }

        public void DeleteState()
        {
            // The first failure skips the remaining deletions, and the error is only logged, so
            // this method never throws.
            try
            {
                if (File.Exists(PrimaryFilePath))
                    File.Delete(PrimaryFilePath);

                if (File.Exists(BackupFilePath))
                    File.Delete(BackupFilePath);

                if (File.Exists(ShadowFilePath))
                    File.Delete(ShadowFilePath);

                // Delete from registry
                DeleteFromRegistry();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError($"Failed to delete grace period state: {ex.Message}");
            }
        }

        private byte[] EncryptData(string data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = _machineKey;
                // A fresh random IV is made for every save. It is written ahead of the ciphertext
                // so DecryptData can read it back.
                aes.GenerateIV();

                using (var encryptor = aes.CreateEncryptor())
                using (var ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, AesIvLength);
                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    using (var sw = new StreamWriter(cs))
                    {
                        sw.Write(data);
                    }
                    // Disposing cs flushes the final padded block and closes ms. ToArray still
                    // works on a closed MemoryStream.
                    return ms.ToArray();
                }
            }
        }

        private string DecryptData(byte[] encryptedData)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = _machineKey;
                var iv = new byte[AesIvLength];
                // Bytes 0–15 are the IV. Fewer than 16 bytes throws, which LoadState treats as
                // corruption.
                Buffer.BlockCopy(encryptedData, 0, iv, 0, AesIvLength);
                aes.IV = iv;

                using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                using (var ms = new MemoryStream(encryptedData, AesIvLength, encryptedData.Length - AesIvLength))
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        private byte[] ComputeHmac(byte[] data)
        {
            using (var hmac = new HMACSHA256(_hmacKey))
            {
                return hmac.ComputeHash(data);
            }
        }

        private byte[] GenerateMachineKey()
        {
            // Generate a machine-specific key based on hardware identifiers
            var machineId = CachedMachineIdentifier.Value + "GracePeriodKey";
            using (var sha256 = SHA256.Create())
            {
                // SHA-256 gives exactly the 32 bytes an AES-256 key needs.
                return sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(machineId));
            }
        }

        private byte[] GenerateHmacKey()
        {
            using (var sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(CachedMachineIdentifier.Value + "HmacKey"));
            }
        }

        /// <summary>
        /// Build the machine identifier — called at most once per process via <see cref="CachedMachineIdentifier"/>.
        /// </summary>
        private static string BuildMachineIdentifier()
        {
            // Format example: "BIOS:<uuid>|VOL:1A2B3C4D". Either part may be its fallback text,
            // which changes both derived keys. BiosUuidProvider must be replaced before the first
            // key is built, because the result is cached for the process.
            var biosUuid = BiosUuidProvider();
            var osVolumeSerial = GetOsVolumeSerial();
            return $"BIOS:{biosUuid}|VOL:{osVolumeSerial}";
        }

        /// <summary>Replaceable provider of the BIOS UUID.</summary>
        internal static Func<string> BiosUuidProvider = GetBiosUuid;

        /// <summary>Maximum time to wait for the WMI BIOS UUID query before falling back.</summary>
        internal static TimeSpan BiosUuidTimeout = TimeSpan.FromMilliseconds(2000);

        /// <summary>
        /// Never throws and never returns null; any failure or timeout yields the fallback text.
        /// </summary>
        private static string GetBiosUuid()
        {
            try
            {
                // WMI queries can block for a long time on slow or restricted machines.
                // Run the query on a background thread and abandon it after BiosUuidTimeout.
                var task = System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        // The same timeout also bounds the WMI enumeration itself.
                        var options = new System.Management.EnumerationOptions
                        {
                            Timeout = BiosUuidTimeout,
                            ReturnImmediately = false
                        };
                        using (var searcher = new System.Management.ManagementObjectSearcher("root\\CIMV2",
                                "SELECT UUID FROM Win32_ComputerSystemProduct", options))
                        using (var results = searcher.Get())
                        {
                            foreach (System.Management.ManagementObject mo in results)
                            {
                                string uuid = mo["UUID"]?.ToString() ?? "";
                                // Blank, all-zero and all-F UUIDs are skipped, so another row or
                                // the fallback is used.
                                if (!string.IsNullOrWhiteSpace(uuid)
                                    && uuid != "00000000-0000-0000-0000-000000000000"
                                    && uuid != "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF")
                                {
                                    return uuid;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.TraceWarning($"GetBiosUuid (inner) failed: {ex.Message}");
                    }

                    return null;
                });

                // On timeout the task is not cancelled. It keeps running in the background, and
                // its result is discarded.
                if (task.Wait(BiosUuidTimeout))
                {
                    var uuid = task.Result;
                    if (!string.IsNullOrEmpty(uuid))
                        return uuid;
                }
                else
                {
                    System.Diagnostics.Trace.TraceWarning(
                        $"GetBiosUuid timed out after {BiosUuidTimeout.TotalMilliseconds}ms.");
                }
            }
            catch (AggregateException ae)
            {
                System.Diagnostics.Trace.TraceWarning($"GetBiosUuid failed: {ae.Flatten().InnerException?.Message ?? ae.Message}");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning($"GetBiosUuid failed: {ex.Message}");
            }

            return "UUID-UNAVAILABLE";
        }

        private static class NativeMethods
        {
            [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            internal static extern bool GetVolumeInformation(
                string lpRootPathName, System.Text.StringBuilder lpVolumeNameBuffer,
                int nVolumeNameSize, out uint lpVolumeSerialNumber,
                out uint lpMaximumComponentLength, out uint lpFileSystemFlags,
                System.Text.StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);
        }

        private static string GetOsVolumeSerial()
        {
            try
            {
                // The root of the Windows folder, e.g. "C:\".
                var systemDrive = System.IO.Path.GetPathRoot(
                    Environment.GetFolderPath(Environment.SpecialFolder.Windows));

                uint serialNumber, maxComponentLength, fileSystemFlags;
                if (NativeMethods.GetVolumeInformation(systemDrive, null, 0,
                    out serialNumber, out maxComponentLength, out fileSystemFlags, null, 0))
                {
                    // X8 pads to eight hex digits, e.g. serial 0x1A2B gives "00001A2B".
                    return serialNumber.ToString("X8");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning($"GetOsVolumeSerial failed: {ex.Message}");
            }

            return "VOL-UNAVAILABLE";
        }

        private void SaveToRegistry(byte[] data, DateTime? gracePeriodStart)
        {
            try
            {
                // Needs write access to HKEY_LOCAL_MACHINE. Without it the failure is only logged,
                // and the three file copies, already written, still carry the state.
                using (var key = Registry.LocalMachine.CreateSubKey(RegistryKeyPath))
                {
                    if (key != null)
                    {
                        key.SetValue(RegistryValueName, Convert.ToBase64String(data), RegistryValueKind.String);
                        if (gracePeriodStart.HasValue)
                        {
                            // ToBinary keeps the DateTimeKind. QWord makes GetValue return a long,
                            // which GetTimestampFromRegistry requires.
                            key.SetValue(RegistryTimestampName, gracePeriodStart.Value.ToBinary(), RegistryValueKind.QWord);
                        }
                        else
                        {
                            // Removing the old timestamp keeps a stale value from being compared
                            // against a later state.
                            key.DeleteValue(RegistryTimestampName, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning($"Failed to save to registry: {ex.Message}");
            }
        }

        private byte[] TryLoadFromRegistry()
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(RegistryKeyPath))
                {
                    if (key != null)
                    {
                        var dataString = key.GetValue(RegistryValueName) as string;
                        if (!string.IsNullOrEmpty(dataString))
                        {
                            return Convert.FromBase64String(dataString);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning($"Failed to load from registry: {ex.Message}");
            }

            return null;
        }

        private DateTime? GetTimestampFromRegistry()
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(RegistryKeyPath))
                {
                    if (key != null)
                    {
                        var timestampValue = key.GetValue(RegistryTimestampName);
                        if (timestampValue != null && timestampValue is long)
                        {
                            var timestampLong = (long)timestampValue;
                            return DateTime.FromBinary(timestampLong);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning($"Failed to get timestamp from registry: {ex.Message}");
            }

            return null;
        }

        private void DeleteFromRegistry()
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(RegistryKeyPath, true))
                {
                    if (key != null)
                    {
                        key.DeleteValue(RegistryValueName, false);
                        key.DeleteValue(RegistryTimestampName, false);
                    }
                }
            }
            catch { }
        }

        private byte[] TryLoadFromFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    return File.ReadAllBytes(filePath);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning($"Failed to load from {filePath}: {ex.Message}");
            }

            return null;
        }

        private void SetFileHidden(string filePath)
        {
            try
            {
                if (File.Exists(filePath) || Directory.Exists(filePath))
                {
                    // Also called on the Data folder, hence the directory check.
                    File.SetAttributes(filePath, FileAttributes.Hidden | FileAttributes.NotContentIndexed);
                }
            }
            catch { }
        }

        private void ClearFileAttributes(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }
            }
            catch { }
        }

        private void StoreTimestampInFileAttribute(string filePath, DateTime timestamp)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // The creation time serves as a second copy of the grace start.
                    File.SetCreationTimeUtc(filePath, timestamp);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning($"Failed to set file timestamp: {ex.Message}");
            }
        }

        private DateTime? GetTimestampFromFileAttribute(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    return File.GetCreationTimeUtc(filePath);
                }
            }
            catch { }

            return null;
        }

        private byte[] VerifyConsistency(params byte[][] dataSources)
        {
            // Null and empty copies are dropped before counting.
            var validSources = dataSources.Where(d => d != null && d.Length > 0).ToList();

            if (validSources.Count == 0)
                return null;

            // A single surviving copy is accepted as is. With two or more, at least three must be
            // byte-identical, so exactly two copies always yield null. Arrays are grouped by their
            // Base64 text because byte arrays compare by reference.
            if (validSources.Count == 1)
                return validSources[0];

            // Find the data that appears most often
            var grouped = validSources.GroupBy(d => Convert.ToBase64String(d))
                                      .OrderByDescending(g => g.Count())
                                      .First();

            // Require at least 3 matching sources
            if (grouped.Count() >= 3)
            {
                return grouped.First();
            }

            // Data inconsistent or tampered
            return null;
        }

        private bool VerifyTimestampConsistency(DateTime stateTimestamp, DateTime? fileTimestamp, DateTime? registryTimestamp)
        {
            // Allow some tolerance for timestamp variations (1 second)
            bool fileConsistent = true;
            bool registryConsistent = true;

            // A missing timestamp counts as consistent, so with neither present this returns true.
            if (fileTimestamp.HasValue)
            {
                var diff = (stateTimestamp - fileTimestamp.Value).TotalSeconds;
                fileConsistent = Math.Abs(diff) <= 1;
            }

            if (registryTimestamp.HasValue)
            {
                var diff = (stateTimestamp - registryTimestamp.Value).TotalSeconds;
                registryConsistent = Math.Abs(diff) <= 1;
            }

            // At least one should be consistent
            return fileConsistent || registryConsistent;
        }

        /// <summary>
        /// Null on either side, or different lengths, compares unequal.
        /// </summary>
        private bool CompareBytes(byte[] a, byte[] b)
        {
            if (a == null || b == null || a.Length != b.Length)
                return false;

            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }

            return true;
        }

        private string SerializeState(LicenseGracePeriodState state)
        {
            return JsonConvert.SerializeObject(state, Formatting.None);
        }

        private LicenseGracePeriodState DeserializeState(string data)
        {
            try
            {
                // The JSON text "null" deserializes to null, which is replaced here by a fresh
                // state.
                return JsonConvert.DeserializeObject<LicenseGracePeriodState>(data) ?? new LicenseGracePeriodState();
            }
            catch (JsonException ex)
            {
                System.Diagnostics.Trace.TraceError($"Failed to deserialize grace period state: {ex.Message}");
                return new LicenseGracePeriodState();
            }
        }

        private LicenseGracePeriodState CreateNewState()
        {
            return new LicenseGracePeriodState();
        }
    }

    /// <summary>
    /// Result of loading state from secure storage
    /// </summary>
    internal sealed class StorageLoadResult
    {
        public LicenseGracePeriodState State { get; }
        public bool IsCorrupted { get; }

        public StorageLoadResult(LicenseGracePeriodState state, bool isCorrupted = false)
        {
            State = state;
            IsCorrupted = isCorrupted;
        }
    }
}
