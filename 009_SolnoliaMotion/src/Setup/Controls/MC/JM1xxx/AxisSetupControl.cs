/*
 * Shows the designer-built axis layout, replaces its four link captions with resource strings, and
 * passes every link click unchanged to OnLinkClicked.
 */
using Solnolia.Motion.Setup.Controls.MC.JM1xxx;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
	public partial class AxisSetupControl : MotionSetupPage
    {
		public AxisSetupControl()
		{
			InitializeComponent();

			// Must follow InitializeComponent, whose English captions these overwrite.
			linkPositionControl.Text = MotionResources.Strings.GetString(2132);
			linkSpeedControl.Text = MotionResources.Strings.GetString(2131);
			linkCurrentControl.Text = MotionResources.Strings.GetString(2137);
			linkLimitations.Text = MotionResources.Strings.GetString(2136);
		}

        void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // sender is the clicked LinkLabel, whose Tag holds its path.
            OnLinkClicked(sender, e);
        }
    }
}
