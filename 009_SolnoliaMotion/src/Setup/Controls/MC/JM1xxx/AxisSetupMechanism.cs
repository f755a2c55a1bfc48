namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupMechanism : MotionSetupPage
    {
        /// <summary>
        /// Layout, bindings and section headings come from the designer file.
        /// </summary>
        public AxisSetupMechanism()
        {
            InitializeComponent();
        }
    }
}
