using Microsoft.Win32;

namespace Solnolia.Interop
{
    public static class RegistryExtensions
    {
        /// <summary>
        /// Copies the values and, recursively, the sub keys of sourceKey into destKey (not sourceKey itself).
        /// </summary>
        public static void CopyTo(this RegistryKey sourceKey, RegistryKey destKey)
        {
            foreach (string valueName in sourceKey.GetValueNames())
                destKey.SetValue(valueName, sourceKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames), sourceKey.GetValueKind(valueName));

            foreach (string subKeyName in sourceKey.GetSubKeyNames())
            {
                using (RegistryKey sourceSubKey = sourceKey.OpenSubKey(subKeyName))
                using (RegistryKey destSubKey = destKey.CreateSubKey(subKeyName))
                    sourceSubKey.CopyTo(destSubKey);
            }
        }
    }
}
