/*
 * Lays out the axis limitation page. After designer setup it replaces the link captions with
 * resource strings, and on each binding update it hides one diagram arrow when its data item is
 * unavailable.
 */
using System.Text;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;


namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupControlLimitations : MotionSetupPage
    {

        public AxisSetupControlLimitations()
        {
            InitializeComponent();

            // Runs after InitializeComponent so these resource strings overwrite the designer's
            // English captions.
            this.linkPositionControl.Text = MotionResources.Strings.GetString(2132);
            this.linkSpeedControl.Text = MotionResources.Strings.GetString(2131);
            this.linkCurrentControl.Text = MotionResources.Strings.GetString(2137);
        }

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);
            IJetDataItemBase item = setupDataSource.DataSource.GetDataItem("DM040506");
            // symbolLine3 is the arrow pointing into the control bound to DM040506, so its
            // visibility follows that item's availability.
            symbolLine3.Visible = item.IsAvailable;
        }

        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(sender, e);
        }
    }
}
