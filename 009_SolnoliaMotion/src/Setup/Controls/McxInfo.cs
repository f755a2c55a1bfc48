/*
 * Dialog content reporting whether the MCX mode and Osci flags are set and whether the timing drum
 * option is supported. CheckMcxMode shows it in a custom dialog over the main window when either
 * MCX flag is set.
 */
using Solnolia.Common;
using static Solnolia.Common.SpecialOptions;
using Solnolia.Controls;
using System;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls
{
    public partial class McxInfo : UserControl
    {
        public McxInfo()
        {
            InitializeComponent();
            lblMcxModeState.Text = GetStatusInfo(McxEvalSettings.McxMode);
            lblMcxOsciState.Text = GetStatusInfo(McxEvalSettings.McxOsci);
            lblMcxTimingDrumSupported.Text = Solnolia.Common.SpecialOptions.Motion.TimingDrumSupported? "supported":"---";
        }

        /// <summary>
        /// False maps to "---" and true to "activated".
        /// </summary>
        private static string GetStatusInfo(bool b)
        {
            if (!b)
                return "---";

            return "activated";
        }

        public static void CheckMcxMode()
        {
            try
            {
                if (McxEvalSettings.McxMode || McxEvalSettings.McxOsci)
                {
                    CustomDialog.Instance.Show(GlobalAccess.GetMainWindow(), new McxInfo(), ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                // Any failure while showing the dialog is written to the console and swallowed, so
                // the caller continues.
                Console.WriteLine(ex);
            }
        }
    }
}
