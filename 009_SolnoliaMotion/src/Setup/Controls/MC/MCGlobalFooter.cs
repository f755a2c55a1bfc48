/*
 * Footer setup page showing four designer-placed generic controls bound by item ID; binding
 * updates go straight to the base page.
 */
using Solnolia.Controls.Setup;

namespace Solnolia.Motion.Setup.Controls.MC
{
    public partial class MCGlobalFooter : SetupPage
    {
        public MCGlobalFooter()
        {
            InitializeComponent();
        }

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);
        }
    }
}
