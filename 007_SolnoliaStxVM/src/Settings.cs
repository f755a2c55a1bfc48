/*
 * Exposes STX-VM settings: a trace switch for this component's logging and two yes/no values read
 * from the STXVM registry group through RegistryHelper. The values are read again on every
 * property access rather than cached. Only the exact lowercase string "yes" counts as true,
 * because string.Equals compares ordinally and is case-sensitive.
 */
#region Using Directives

using System.Diagnostics;

using Solnolia.Common;

#endregion Using Directives

namespace Solnolia.StxVM
{
    #region Settings Class

    /// <summary>
    ///     Settings
    /// </summary>
    internal class Settings
    {
        #region Member Data

        // ReSharper disable InconsistentNaming

        public static readonly TraceSwitch TraceSwitchStxVM = new TraceSwitch("TraceSwitchStxVM", "STX-VM Trace");

        private const string RegistryGroup = "STXVM";

        public static bool StartOutOfProcess
        {
            get
            {
                const bool defVal = true;
                // "yes" is passed as the default, so running out of process is on unless the
                // registry says otherwise.
                var strOutOfProcess = RegistryHelper.GetValue(RegistryGroup, "OutOfProcess", defVal ? "yes" : "no");
                var bStartOutOfProcess = strOutOfProcess.Equals("yes");
                return bStartOutOfProcess;
            }
        }

        public static bool ShowWindow
        {
            get
            {
                bool bShowWindow;
                // ShowWindow is forced to false when not running out of process, whatever the
                // registry holds.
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

        // ReSharper restore InconsistentNaming

        #endregion Member Data
    }

    #endregion Settings Class
}
