/*
 * Setup start page with two links whose text comes from resource strings, and whose clicks both
 * pass to the base page's link handling.
 */
using System.Windows.Forms;


namespace Solnolia.Motion.Setup.Controls.MC.JM2xxExternalAxis
{
    public partial class AxisSetupMain : MotionSetupPage
    {
        public AxisSetupMain()
        {
            InitializeComponent();
            linkMechanism.Text = MotionResources.Strings.GetString(10090);
            linkStatus.Text = MotionResources.Strings.GetString(12004);
            // Copying each box's fill colour keeps the link background matching the rounded box it
            // sits on.
            linkMechanism.BackColor = boxMechanism.FillColor;
            linkStatus.BackColor = boxStatus.FillColor;
        }

        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(sender, e);
        }
    }
}
