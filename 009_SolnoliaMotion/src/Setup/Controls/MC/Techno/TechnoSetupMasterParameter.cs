/*
 * Setup page holding three generic controls, each given a JetID.
 */
using Solnolia.Controls.Setup;

namespace Solnolia.Motion.Setup.Controls.MC.Techno
{
    public partial class TechnoSetupMasterParameter : SetupPage
    {
        public TechnoSetupMasterParameter()
        {
            // Assigns the three control fields, which are null until then.
            InitializeComponent();
        }
    }
}
