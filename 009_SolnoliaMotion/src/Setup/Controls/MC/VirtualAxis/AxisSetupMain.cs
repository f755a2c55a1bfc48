/*
 * Shows the motion setup start page with three navigation links, each set over a rounded box of
 * the same colour. The constructor builds the controls, then swaps the placeholder link texts for
 * resource strings chosen by number. All links share LinkClicked, which passes the clicked link as
 * sender to the base OnLinkClicked. Each link's Tag holds a path string.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
	public class AxisSetupMain : MotionSetupPage
	{
		private IContainer components = null;

		private PictureBox picManualOperations;

		private RoundRectangle boxManualOperations;

		private RoundRectangle boxStatus;

		private ZenriLixLabel zenriLixLabel5;

		private RoundRectangle boxMechanism;

		private PictureBox picMechanism;

		private PictureBox picStatus;

		private LinkLabel linkMechanism;

		private LinkLabel linkManualOperations;

		private LinkLabel linkStatus;

		public AxisSetupMain()
		{
			this.InitializeComponent();
			// This must follow InitializeComponent, which would otherwise overwrite the texts with
			// the placeholders.
			this.linkMechanism.Text = MotionResources.Strings.GetString(10090);
			this.linkManualOperations.Text = MotionResources.Strings.GetString(11000);
			this.linkStatus.Text = MotionResources.Strings.GetString(12004);
			// Copying each box's FillColor keeps each link's background equal to its box even if
			// the fill is changed.
			this.linkMechanism.BackColor = this.boxMechanism.FillColor;
			this.linkManualOperations.BackColor = this.boxManualOperations.FillColor;
			this.linkStatus.BackColor = this.boxStatus.FillColor;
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
			this.picManualOperations = new System.Windows.Forms.PictureBox();
			this.boxManualOperations = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
			this.boxStatus = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
			this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.boxMechanism = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
			this.picMechanism = new System.Windows.Forms.PictureBox();
			this.picStatus = new System.Windows.Forms.PictureBox();
			this.linkMechanism = new System.Windows.Forms.LinkLabel();
			this.linkManualOperations = new System.Windows.Forms.LinkLabel();
			this.linkStatus = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)this.picManualOperations).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picMechanism).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picStatus).BeginInit();
			base.SuspendLayout();
			this.picManualOperations.Location = new System.Drawing.Point(398, 60);
			this.picManualOperations.Name = "picManualOperations";
			this.picManualOperations.Size = new System.Drawing.Size(24, 24);
			this.picManualOperations.TabIndex = 45;
			this.picManualOperations.TabStop = false;
			this.picManualOperations.Visible = false;
			this.boxManualOperations.BackColor = System.Drawing.SystemColors.Control;
			this.boxManualOperations.FillColor = System.Drawing.Color.SteelBlue;
			this.boxManualOperations.Location = new System.Drawing.Point(384, 53);
			this.boxManualOperations.Name = "boxManualOperations";
			this.boxManualOperations.Radius = 30;
			this.boxManualOperations.Size = new System.Drawing.Size(250, 40);
			this.boxManualOperations.TabIndex = 39;
			this.boxStatus.BackColor = System.Drawing.SystemColors.Control;
			this.boxStatus.FillColor = System.Drawing.Color.SteelBlue;
			this.boxStatus.Location = new System.Drawing.Point(384, 156);
			this.boxStatus.Name = "boxStatus";
			this.boxStatus.Radius = 30;
			this.boxStatus.Size = new System.Drawing.Size(250, 40);
			this.boxStatus.TabIndex = 42;
			this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
			this.zenriLixLabel5.DefaultText = "Motion Setup";
			this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
			this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
			this.zenriLixLabel5.LabelNo = -1;
			this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
			this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
			this.zenriLixLabel5.Name = "zenriLixLabel5";
			this.zenriLixLabel5.Size = new System.Drawing.Size(350, 20);
			this.zenriLixLabel5.TabIndex = 38;
			this.zenriLixLabel5.TabStop = false;
			this.boxMechanism.BackColor = System.Drawing.SystemColors.Control;
			this.boxMechanism.FillColor = System.Drawing.Color.SteelBlue;
			this.boxMechanism.Location = new System.Drawing.Point(12, 53);
			this.boxMechanism.Name = "boxMechanism";
			this.boxMechanism.Radius = 30;
			this.boxMechanism.Size = new System.Drawing.Size(250, 40);
			this.boxMechanism.TabIndex = 34;
			this.picMechanism.Location = new System.Drawing.Point(23, 60);
			this.picMechanism.Name = "picMechanism";
			this.picMechanism.Size = new System.Drawing.Size(24, 24);
			this.picMechanism.TabIndex = 47;
			this.picMechanism.TabStop = false;
			this.picMechanism.Visible = false;
			this.picStatus.Location = new System.Drawing.Point(398, 164);
			this.picStatus.Name = "picStatus";
			this.picStatus.Size = new System.Drawing.Size(24, 24);
			this.picStatus.TabIndex = 49;
			this.picStatus.TabStop = false;
			this.picStatus.Visible = false;
			this.linkMechanism.AutoSize = true;
			this.linkMechanism.BackColor = System.Drawing.Color.SteelBlue;
			this.linkMechanism.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.linkMechanism.LinkColor = System.Drawing.SystemColors.ControlLight;
			this.linkMechanism.Location = new System.Drawing.Point(20, 64);
			this.linkMechanism.Name = "linkMechanism";
			this.linkMechanism.Size = new System.Drawing.Size(102, 16);
			this.linkMechanism.TabIndex = 50;
			this.linkMechanism.TabStop = true;
			this.linkMechanism.Tag = "\\Motion Setup\\Mechanism";
			this.linkMechanism.Text = "<Mechanism>";
			this.linkMechanism.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkClicked);
			this.linkManualOperations.AutoSize = true;
			this.linkManualOperations.BackColor = System.Drawing.Color.SteelBlue;
			this.linkManualOperations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.linkManualOperations.LinkColor = System.Drawing.SystemColors.ControlLight;
			this.linkManualOperations.Location = new System.Drawing.Point(395, 64);
			this.linkManualOperations.Name = "linkManualOperations";
			this.linkManualOperations.Size = new System.Drawing.Size(154, 16);
			this.linkManualOperations.TabIndex = 52;
			this.linkManualOperations.TabStop = true;
			this.linkManualOperations.Tag = "\\Motion Setup\\Manual Operation";
			this.linkManualOperations.Text = "<Manual Operations>";
			this.linkManualOperations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkClicked);
			this.linkStatus.AutoSize = true;
			this.linkStatus.BackColor = System.Drawing.Color.SteelBlue;
			this.linkStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.linkStatus.LinkColor = System.Drawing.SystemColors.ControlLight;
			this.linkStatus.Location = new System.Drawing.Point(395, 168);
			this.linkStatus.Name = "linkStatus";
			this.linkStatus.Size = new System.Drawing.Size(67, 16);
			this.linkStatus.TabIndex = 53;
			this.linkStatus.TabStop = true;
			this.linkStatus.Tag = "\\Motion Setup\\Status";
			this.linkStatus.Text = "<Status>";
			this.linkStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkClicked);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.linkStatus);
			base.Controls.Add(this.linkManualOperations);
			base.Controls.Add(this.linkMechanism);
			base.Controls.Add(this.picStatus);
			base.Controls.Add(this.picMechanism);
			base.Controls.Add(this.picManualOperations);
			base.Controls.Add(this.boxManualOperations);
			base.Controls.Add(this.boxStatus);
			base.Controls.Add(this.zenriLixLabel5);
			base.Controls.Add(this.boxMechanism);
			base.Name = "AxisSetupMain";
			base.Size = new System.Drawing.Size(649, 215);
			((System.ComponentModel.ISupportInitialize)this.picManualOperations).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picMechanism).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picStatus).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
