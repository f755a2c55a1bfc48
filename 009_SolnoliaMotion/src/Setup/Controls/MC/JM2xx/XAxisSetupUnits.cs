/*
 * Two-column setup page with five headings and eighteen parameter rows, all created by
 * InitializeComponent.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class XAxisSetupUnits : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public XAxisSetupUnits()
        {
            InitializeComponent();
        }
    }
}
