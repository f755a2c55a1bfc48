/*
 * A setup page with three link labels over blue rounded boxes. After the designer builds the
 * controls, the constructor replaces their placeholder captions with strings from the resource
 * table. Clicks on any link pass to the base page's OnLinkClicked.
 */
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    using System.Windows.Forms;

    public partial class AxisSetupControl : MotionSetupPage
    {
        //----------------------------------------------------------------------------

        /// <summary>
        /// Construction
        /// </summary>
        public AxisSetupControl()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates the labels and sets the
            // placeholder texts these calls overwrite.
            this.linkCurrentController.Text = MotionResources.Strings.GetString(10130);
            this.linkVelocityController.Text = MotionResources.Strings.GetString(10120);
            this.linkPositionController.Text = MotionResources.Strings.GetString(10110);
        }

        //----------------------------------------------------------------------------

        /// <summary>
        /// Propagates the event to the top motion setup control.
        /// </summary>
        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The designer wires all three links to this handler, so the sender identifies the
            // clicked label and its Tag path.
            base.OnLinkClicked(sender, e);
        }

        //----------------------------------------------------------------------------

    }
}
