/*
 * Builds the point-to-point move setup page for an axis. The designer builds the layout first, and
 * then the tab captions are replaced with localized strings looked up by number. A second
 * constructor also sets the mini oscilloscope's axis category. Subclasses can point five parameter
 * rows at other IDs through ConfigureDriveParameter.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.Text;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupMovePtp : SetupPage
    {
        public AxisSetupMovePtp()
        {
            InitializeComponent();
            // These calls must follow InitializeComponent, which sets the fixed captions "Step",
            // "Endless" and "Target" that they overwrite.
            tabPage1.Text = MotionResources.Strings.GetString(82225);
            tabPage2.Text = MotionResources.Strings.GetString(82224);
            tabPage3.Text = MotionResources.Strings.GetString(7900);
        }

        public AxisSetupMovePtp(AxisCategory axCat)
            : this()
        {
            // Runs after the chained constructor, so it replaces the MC_JM2xx category set by the
            // designer.
            jetMiniOsci1.AxCategory = axCat;
        }

        /// <summary>
        /// Only JetID changes; each row keeps its designer position, width and Tag.
        /// </summary>
        protected void ConfigureDriveParameter(string idTorque, string idSpeedCtrlKp, string idSpeedCtrlTn, string idPosCtrlKv,
                    string idPosCtrlSpeedFeedFwd)
        {
            this.jetDR561.JetID = idTorque;
            this.jetDR124.JetID = idSpeedCtrlKp;
            this.jetDR126.JetID = idSpeedCtrlTn;
            this.jetDR110.JetID = idPosCtrlKv;
            this.jetDR550.JetID = idPosCtrlSpeedFeedFwd;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
