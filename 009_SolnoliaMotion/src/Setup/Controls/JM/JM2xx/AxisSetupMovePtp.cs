/*
 * Builds the page's controls, then swaps the fixed tab captions for resource strings looked up by
 * number.
 */
using Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public partial class AxisSetupMovePtp : SetupPage
    {
        public AxisSetupMovePtp()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets the fixed captions "Step", "Endless" and
            // "Target" that these lines replace.
            tabPage1.Text = MotionResources.Strings.GetString(82225);
            tabPage2.Text = MotionResources.Strings.GetString(82224);
            tabPage3.Text = MotionResources.Strings.GetString(7900);
        }
    }
}
