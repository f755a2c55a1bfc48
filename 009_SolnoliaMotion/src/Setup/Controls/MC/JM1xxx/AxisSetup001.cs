/*
 * Builds a fixed WinForms setup page: the constructor runs InitializeComponent once, which creates
 * two header labels and five generic controls bound by JetID strings. It stacks them in one
 * 350-pixel-wide column and adds them to the page.
 */
using Solnolia.Controls.Setup;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
	public class AxisSetup001 : SetupPage
	{
		private System.ComponentModel.IContainer components;

		private ZenriLixLabel zenriLixLabel3;

		private ZenriLixGenericControl zenriLixGenericControl13;

		private ZenriLixGenericControl zenriLixGenericControl12;

		private ZenriLixGenericControl zenriLixGenericControl22;

		private ZenriLixGenericControl zenriLixGenericControl1;

		private ZenriLixGenericControl zenriLixGenericControl2;

		private ZenriLixLabel zenriLixLabel1;

		public AxisSetup001()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Releases the components container only when disposing is true, then always hands off to
		/// the base class.
		/// </summary>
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
			this.zenriLixGenericControl22 = new ZenriLixGenericControl();
			this.zenriLixGenericControl12 = new ZenriLixGenericControl();
			this.zenriLixGenericControl13 = new ZenriLixGenericControl();
			this.zenriLixLabel3 = new ZenriLixLabel();
			this.zenriLixGenericControl1 = new ZenriLixGenericControl();
			this.zenriLixGenericControl2 = new ZenriLixGenericControl();
			this.zenriLixLabel1 = new ZenriLixLabel();
			base.SuspendLayout();
			this.zenriLixGenericControl22.JetID = "CO604100";
			this.zenriLixGenericControl22.Location = new System.Drawing.Point(12, 90);
			this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
			this.zenriLixGenericControl22.NameWidth = 200;
			this.zenriLixGenericControl22.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl22.TabIndex = 89;
			this.zenriLixGenericControl22.UnitWidth = 50;
			this.zenriLixGenericControl12.JetID = "CO101700";
			this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 64);
			this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
			this.zenriLixGenericControl12.NameWidth = 200;
			this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl12.TabIndex = 58;
			this.zenriLixGenericControl12.UnitWidth = 50;
			this.zenriLixGenericControl13.JetID = "CO101601";
			this.zenriLixGenericControl13.Location = new System.Drawing.Point(12, 38);
			this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
			this.zenriLixGenericControl13.NameWidth = 200;
			this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl13.TabIndex = 57;
			this.zenriLixGenericControl13.UnitWidth = 50;
			this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
			this.zenriLixLabel3.DefaultText = "CANopen";
			this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel3.LabelNo = -1;
			this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
			this.zenriLixLabel3.Name = "zenriLixLabel3";
			this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel3.TabIndex = 56;
			this.zenriLixGenericControl1.JetID = "CO213300";
			this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 172);
			this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
			this.zenriLixGenericControl1.NameWidth = 200;
			this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl1.TabIndex = 90;
			this.zenriLixGenericControl1.UnitWidth = 50;
			this.zenriLixGenericControl2.JetID = "CO22BD08";
			this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 198);
			this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
			this.zenriLixGenericControl2.NameWidth = 200;
			this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl2.TabIndex = 91;
			this.zenriLixGenericControl2.UnitWidth = 50;
			this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
			this.zenriLixLabel1.DefaultText = "";
			this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel1.LabelNo = 10020;
			this.zenriLixLabel1.Location = new System.Drawing.Point(12, 150);
			this.zenriLixLabel1.Name = "zenriLixLabel1";
			this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel1.TabIndex = 92;
			this.zenriLixLabel1.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.zenriLixLabel1);
			base.Controls.Add(this.zenriLixGenericControl2);
			base.Controls.Add(this.zenriLixGenericControl1);
			base.Controls.Add(this.zenriLixGenericControl22);
			base.Controls.Add(this.zenriLixGenericControl12);
			base.Controls.Add(this.zenriLixGenericControl13);
			base.Controls.Add(this.zenriLixLabel3);
			base.Name = "AxisSetup001";
			base.Size = new System.Drawing.Size(749, 437);
			base.ResumeLayout(false);
		}
	}
}
