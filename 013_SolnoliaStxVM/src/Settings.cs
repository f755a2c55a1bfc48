/*
 * Holds static settings: a trace switch shared by the form and logging, and two flags read from
 * the registry group STXVM through RegistryHelper each time they are accessed.
 */
using System.Diagnostics;

using Solnolia.Common;

namespace Solnolia.StxVM
{
    class Settings
    {
        #region Fields

        public static readonly TraceSwitch TraceSwitchStxVM = new TraceSwitch("TraceSwitchStxVM", "STX-VM Trace");

        private const string RegistryGroup = "STXVM";

        public static bool StartOutOfProcess
        {
            get
            {
                const bool defVal = true;
                var strOutOfProcess = RegistryHelper.GetValue(RegistryGroup, "OutOfProcess", defVal ? "yes" : "no");
                // Only an exact "yes" is true. A missing value defaults to "yes".
                return strOutOfProcess.Equals("yes");
            }
        }

        public static bool ShowWindow
        {
            get
            {
                bool bShowWindow;
                // The window flag is forced to false unless out-of-process start is enabled.
                if (StartOutOfProcess)
                {
                    var strShowWindow = RegistryHelper.GetValue(RegistryGroup, "ShowWindow", "no");
                    bShowWindow = strShowWindow.Equals("yes");
                }
                else
                {
                    bShowWindow = false;
                }
                return bShowWindow;
            }
        }

        #endregion Fields
    }
}
