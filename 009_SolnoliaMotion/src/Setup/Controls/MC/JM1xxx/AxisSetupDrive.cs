/*
 * Drive page of the axis setup: the constructor replaces each link's placeholder text with a
 * resource string, and all seven links send their clicks through one handler to the base page.
 */
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupDrive : MotionSetupPage
    {
        public AxisSetupDrive()
        {
            // Must run before the text assignments, since it creates the link labels they set.
            InitializeComponent();
            linkAmplifier.Text = MotionResources.Strings.GetString(10020);
            linkMotor.Text = MotionResources.Strings.GetString(10030);
            linkBrake.Text = MotionResources.Strings.GetString(10070);
            linkEncoder.Text = MotionResources.Strings.GetString(10061);
            linkDigitalInput.Text = MotionResources.Strings.GetString(10140);
            linkControl.Text = MotionResources.Strings.GetString(10100);
            linkFeedForward.Text = MotionResources.Strings.GetString(10160);
        }

        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Every link shares this handler, so sender tells the base page which link was
            // clicked.
            base.OnLinkClicked(sender, e);
        }
    }
}
