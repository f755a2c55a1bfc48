/*
 * Builds a drive page of six link labels, replaces their designer placeholder texts with strings
 * looked up by number, and hands every click to the base page's OnLinkClicked.
 */
using Solnolia.Motion.Setup.View.WinForms;
using static Solnolia.Motion.MotionResources;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    /// <summary>
    /// Class to show some elements of drive.
    /// </summary>
    public partial class AxisSetupDrive : MotionSetupPage
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        public AxisSetupDrive()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which sets placeholder texts such as
            // "<Feedback>" that would otherwise overwrite these.
            linkFeedback.Text = Strings.GetString(10060); //Feedback
            linkAmplifier.Text = Strings.GetString(10020);
            linkMotor.Text = Strings.GetString(10030);
            linkBrake.Text = Strings.GetString(10070);
            linkIO.Text = Strings.GetString(10140);
            linkControl.Text = Strings.GetString(10100);
        }

        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The designer wires all six links here; sender identifies the clicked label.
            OnLinkClicked(sender, e);
        }
    }
}
