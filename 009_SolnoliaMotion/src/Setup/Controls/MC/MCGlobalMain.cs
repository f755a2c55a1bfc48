/*
 * Landing page with errors, files and logger links, each drawn over a rounded box and each click
 * passed to the base page.
 */
using Solnolia.Motion.Properties;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC
{
    public partial class MCGlobalMain : MotionSetupPage
    {
        public MCGlobalMain()
        {
            InitializeComponent();

            linkErrors.Text = MotionResources.Strings.GetString(81031);
            linkFiles.Text = MotionResources.Strings.GetString(50052);
            linkLogger.Text = MotionResources.Strings.GetString(12004);

            // Each link takes its box's fill color as background so it blends into the shape
            // behind it.
            linkErrors.BackColor = boxErrors.FillColor;
            linkFiles.BackColor = boxFiles.FillColor;
            linkLogger.BackColor = boxLogger.FillColor;
        }

        /// <summary>
        /// The designer wires all three links here; each link's Tag holds a setup path.
        /// </summary>
        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(sender, e);
        }
    }
}
