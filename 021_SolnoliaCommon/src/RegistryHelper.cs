using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Win32;

namespace Solnolia.Common
{
    /// <summary>
    /// The product's settings in the current user's registry, below
    /// HKEY_CURRENT_USER\Software\&lt;CompanyName&gt;\&lt;ApplicationName&gt;. A group is a sub key
    /// path (e.g. @"Motion\Eval"), a key is a value name in it.
    /// </summary>
    public static class RegistryHelper
    {
        private static string ProductKeyPath => $@"Software\{ApplicationInfo.CompanyName}\{ApplicationInfo.ApplicationName}";

        /// <summary>Full key name of the product's root key, for Registry.GetValue/SetValue.</summary>
        public static string RegistryRootProduct => @"HKEY_CURRENT_USER\" + ProductKeyPath;

        private static string GroupPath(string group) => string.IsNullOrEmpty(group) ? ProductKeyPath : ProductKeyPath + @"\" + group;

        /// <summary>The raw value, or defaultValue when the key or value does not exist.</summary>
        public static object GetValue(string group, string key, object defaultValue)
        {
            try
            {
                using (var regKey = Registry.CurrentUser.OpenSubKey(GroupPath(group)))
                {
                    return regKey?.GetValue(key, defaultValue) ?? defaultValue;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"RegistryHelper.GetValue({group}, {key}): {ex.Message}");
                return defaultValue;
            }
        }

        /// <summary>
        /// The value converted to T; bools are also read from "yes"/"no" and numbers. A value that
        /// does not convert gives defaultValue.
        /// </summary>
        public static T GetTypedValue<T>(string group, string key, T defaultValue)
        {
            object value = GetValue(group, key, null);
            if (value == null)
                return defaultValue;
            try
            {
                if (typeof(T) == typeof(bool))
                {
                    string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim().ToLowerInvariant();
                    if (text == "yes" || text == "true") return (T)(object)true;
                    if (text == "no" || text == "false") return (T)(object)false;
                    return (T)(object)(Convert.ToInt64(text, CultureInfo.InvariantCulture) != 0);
                }
                if (value is T typed)
                    return typed;
                if (typeof(T) == typeof(uint) && value is int i)
                    return (T)(object)unchecked((uint)i);
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Values of a group whose names start with keyPrefix, in the order of their number suffix
        /// (Directory0, Directory1, ...); values equal to invalidValue are skipped.
        /// </summary>
        public static List<T> GetMultipleValues<T>(string group, string keyPrefix, T invalidValue)
        {
            var result = new List<T>();
            using (var regKey = Registry.CurrentUser.OpenSubKey(GroupPath(group)))
            {
                if (regKey == null)
                    return result;
                var names = regKey.GetValueNames()
                    .Where(n => n.StartsWith(keyPrefix, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(n => int.TryParse(n.Substring(keyPrefix.Length), out int index) ? index : int.MaxValue)
                    .ThenBy(n => n, StringComparer.OrdinalIgnoreCase);
                foreach (var name in names)
                {
                    T value = GetTypedValue(group, name, invalidValue);
                    if (!Equals(value, invalidValue))
                        result.Add(value);
                }
            }
            return result;
        }

        /// <summary>Writes a value: ints as DWORD, longs as QWORD, bools as "yes"/"no", all else as string.</summary>
        public static void SetValue<T>(string group, string key, T value)
        {
            using (var regKey = Registry.CurrentUser.CreateSubKey(GroupPath(group)))
            {
                switch (value)
                {
                    case int i: regKey.SetValue(key, i, RegistryValueKind.DWord); break;
                    case uint u: regKey.SetValue(key, unchecked((int)u), RegistryValueKind.DWord); break;
                    case long l: regKey.SetValue(key, l, RegistryValueKind.QWord); break;
                    case bool b: regKey.SetValue(key, b ? "yes" : "no", RegistryValueKind.String); break;
                    case double d: regKey.SetValue(key, d.ToString("R", CultureInfo.InvariantCulture), RegistryValueKind.String); break;
                    default: regKey.SetValue(key, Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty, RegistryValueKind.String); break;
                }
            }
        }

        /// <summary>Deletes a group with all its sub keys; a missing group is no error.</summary>
        public static void DeleteKey(string group)
        {
            Registry.CurrentUser.DeleteSubKeyTree(GroupPath(group), false);
        }

        /// <summary>Screen DPI applied by the desktop (96 when not set).</summary>
        public static int GetAppliedDpi()
        {
            object value = Registry.GetValue(@"HKEY_CURRENT_USER\Control Panel\Desktop\WindowMetrics", "AppliedDPI", 96);
            return value is int dpi && dpi > 0 ? dpi : 96;
        }

        /// <summary>Applied DPI relative to 96 (1.0 = 100 %).</summary>
        public static double GetAppliedDpiFactor()
        {
            return GetAppliedDpi() / 96.0;
        }

        /// <summary>
        /// Products of the company installed besides the application: the sub keys of
        /// HKEY_LOCAL_MACHINE\Software\&lt;CompanyName&gt; (or of the given root key path) whose name
        /// starts with productName, each with its "Version" value.
        /// </summary>
        public static IEnumerable<InstalledProductInfo> GetInstalledProducts(string rootKeyPath, string productName)
        {
            var result = new List<InstalledProductInfo>();
            using (var root = Registry.LocalMachine.OpenSubKey(rootKeyPath ?? $@"Software\{ApplicationInfo.CompanyName}"))
            {
                if (root == null)
                    return result;
                foreach (var name in root.GetSubKeyNames().Where(n => n.StartsWith(productName ?? string.Empty, StringComparison.OrdinalIgnoreCase)))
                {
                    using (var sub = root.OpenSubKey(name))
                    {
                        result.Add(new InstalledProductInfo(name, sub?.GetValue("Version") as string ?? string.Empty));
                    }
                }
            }
            return result;
        }
    }

    /// <summary>An installed product: its registry name and version.</summary>
    public class InstalledProductInfo
    {
        public InstalledProductInfo(string name, string version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }
        public string Version { get; }
    }
}
