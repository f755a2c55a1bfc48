/*
 * Code-behind for a setup page whose controls are built in InitializeComponent. Binding is left to
 * the SetupPage base, which receives the setup context unchanged.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.BNEC
{
    public partial class BnecSetupStatus : SetupPage
    {
        #region Construction and Destruction

        public BnecSetupStatus()
        {
            InitializeComponent();
        }

        #endregion Construction and Destruction

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);
        }
    }
}
