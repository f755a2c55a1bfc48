/*
 * Reads the path stored under value name '15.0' in the local machine's 32-bit VS7 registry key.
 * Returns an empty string when the key is missing or the value is not a string.
 */
using Microsoft.Win32;

namespace Solnolia.Common
{
    public class VisualStudioInfo
    {
        public static string Vs2017InstallationPath()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\VisualStudio\SxS\VS7"))
            {
                if (key != null)
                {
                    object path = key.GetValue("15.0");
                    if (path != null && path is string)
                    {
                        return path as string;
                    }
                }
            }
            return string.Empty;
        }
    }

}
