/*
 * Shows the landing page of the axis setup, with four coloured link boxes for Mechanism, Drive,
 * Manual Operations and Status. Clicks from all four links pass through one handler to the base
 * page's OnLinkClicked, which receives the clicked label.
 */
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupMain : MotionSetupPage
    {
        public AxisSetupMain()
        {
            InitializeComponent();

            // This must follow InitializeComponent because it overwrites the designer's
            // placeholder texts with localized strings.
            linkMechanism.Text = MotionResources.Strings.GetString(10090);
            linkDrive.Text = MotionResources.Strings.GetString(10080);
            linkManualOperations.Text = MotionResources.Strings.GetString(11000);
            linkStatus.Text = MotionResources.Strings.GetString(12004);
            // Copying each box's FillColor keeps a link's background matched to the rounded box
            // behind it.
            linkMechanism.BackColor = boxMechanism.FillColor;
            linkDrive.BackColor = boxDrive.FillColor;
            linkManualOperations.BackColor = boxManualOperations.FillColor;
            linkStatus.BackColor = boxStatus.FillColor;
        }

        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnLinkClicked(sender, e);
        }
    }
}
