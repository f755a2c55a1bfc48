/*
 * Shows the manual operations page with one point-to-point link over a rounded box. The
 * constructor builds the controls and then localizes the link text. Clicks go through LinkClicked
 * to the base OnLinkClicked, with the link, whose Tag holds the page path, as sender.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
	public class AxisSetupManualOperations : MotionSetupPage
	{
		private IContainer components = null;

		private PictureBox picPointToPoint;

		private RoundRectangle roundRectangle4;

		private ZenriLixLabel zenriLixLabel5;

		private LinkLabel linkPointToPoint;

		public AxisSetupManualOperations()
		{
			this.InitializeComponent();
			// This is set after InitializeComponent so the placeholder text does not replace it.
			this.linkPointToPoint.Text = MotionResources.Strings.GetString(11001);
		}

		private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			base.OnLinkClicked(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.picPointToPoint = new System.Windows.Forms.PictureBox();
			this.roundRectangle4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
			this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.linkPointToPoint = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)this.picPointToPoint).BeginInit();
			base.SuspendLayout();
			this.picPointToPoint.Location = new System.Drawing.Point(26, 60);
			this.picPointToPoint.Name = "picPointToPoint";
			this.picPointToPoint.Size = new System.Drawing.Size(24, 24);
			this.picPointToPoint.TabIndex = 45;
			this.picPointToPoint.TabStop = false;
			this.picPointToPoint.Visible = false;
			this.roundRectangle4.BackColor = System.Drawing.SystemColors.Control;
			this.roundRectangle4.FillColor = System.Drawing.Color.SteelBlue;
			this.roundRectangle4.Location = new System.Drawing.Point(12, 53);
			this.roundRectangle4.Name = "roundRectangle4";
			this.roundRectangle4.Radius = 30;
			this.roundRectangle4.Size = new System.Drawing.Size(250, 40);
			this.roundRectangle4.TabIndex = 39;
			this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
			this.zenriLixLabel5.DefaultText = "Bremse";
			this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
			this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
			this.zenriLixLabel5.LabelNo = 11000;
			this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
			this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
			this.zenriLixLabel5.Name = "zenriLixLabel5";
			this.zenriLixLabel5.Size = new System.Drawing.Size(350, 20);
			this.zenriLixLabel5.TabIndex = 38;
			this.zenriLixLabel5.TabStop = false;
			this.linkPointToPoint.AutoSize = true;
			this.linkPointToPoint.BackColor = System.Drawing.Color.SteelBlue;
			this.linkPointToPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.linkPointToPoint.LinkColor = System.Drawing.SystemColors.ControlLight;
			this.linkPointToPoint.Location = new System.Drawing.Point(27, 64);
			this.linkPointToPoint.Name = "linkPointToPoint";
			this.linkPointToPoint.Size = new System.Drawing.Size(113, 16);
			this.linkPointToPoint.TabIndex = 53;
			this.linkPointToPoint.TabStop = true;
			this.linkPointToPoint.Tag = "\\Motion Setup\\Manual Operation\\Point to Point";
			this.linkPointToPoint.Text = "<PointToPoint>";
			this.linkPointToPoint.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkClicked);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.linkPointToPoint);
			base.Controls.Add(this.picPointToPoint);
			base.Controls.Add(this.roundRectangle4);
			base.Controls.Add(this.zenriLixLabel5);
			base.Name = "AxisSetupManualOperations";
			base.Size = new System.Drawing.Size(315, 149);
			((System.ComponentModel.ISupportInitialize)this.picPointToPoint).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
