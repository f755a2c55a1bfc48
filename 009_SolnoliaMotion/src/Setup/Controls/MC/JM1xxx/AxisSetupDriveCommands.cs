using Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Setuppage for motor commands
    /// </summary>
    public partial class AxisSetupDriveCommands : SetupPage
    {
        #region  Constructor ****************************************************
        /// <summary>
        /// Creates the page and its controls.
        /// </summary>
        public AxisSetupDriveCommands()
        {
            // Builds every label, flag display and command button of the page; no values are read
            // or commands sent here, since that is done by the controls through their JetID
            // bindings.
            InitializeComponent();
        }
        #endregion ***************************************************************
    }
}
