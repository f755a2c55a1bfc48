namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupMechanism : MotionSetupPage
    {
        /// <summary>
        /// Layout, bindings and section headings come from the designer file; the JM1xxx settings check
        /// (speed and travel range against the motor) sits below the travel range.
        /// </summary>
        public AxisSetupMechanism()
        {
            InitializeComponent();
            Controls.Add(new AxisSettingsCheck { Name = "axisSettingsCheck", Location = new System.Drawing.Point(12, 360) });
        }
    }
}
