/*
 * Setup page whose only behaviour is building its designer-generated layout of item controls.
 */
using Solnolia.Controls.Setup;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupTest : SetupPage
    {
        public AxisSetupTest()
        {
            InitializeComponent();
        }
    }
}
