namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Setup page for the homing (reference run) of an axis
    /// </summary>
    public partial class AxisSetupMoveHome : View.WinForms.SetupPage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AxisSetupMoveHome()
        {
            // The designer file binds every field and button on this page through its JetID and
            // Tag strings, so nothing else is wired here.
            InitializeComponent();
        }
    }
}
