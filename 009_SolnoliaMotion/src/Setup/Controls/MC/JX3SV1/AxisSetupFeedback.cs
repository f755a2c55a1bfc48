/*
 * Builds a single-column feedback parameter page: a header label above nine generic parameter rows
 * at x 12, each bound to an item by its JetID string, and two of them also carry a Tag string.
 * Apart from building the controls, the class only disposes its container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.Drawing;
using Solnolia.Motion.Setup.Controls;
using System.Windows.Controls;

namespace Solnolia.Motion.Setup.Controls.MC.JX3SV1
{
	public class AxisSetupFeedback : Solnolia.Motion.Setup.View.WinForms.SetupPage
	{
		private IContainer components;

		public AxisSetupFeedback()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 10060;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 34;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "VIRT.MCAxis.TravelRange";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 220);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 7;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DR117";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 2;
            this.zenriLixGenericControl2.Tag = "IAxisFeedback.Resolution";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR577";
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 140;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl3.TabIndex = 1;
            this.zenriLixGenericControl3.Tag = "IAxisFeedback.EncoderType";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 200;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "MC013005";
            this.jetGenericControl9.Location = new System.Drawing.Point(12, 272);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 180;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 9;
            this.jetGenericControl9.Tag = "";
            this.jetGenericControl9.UnitWidth = 50;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "MC013006";
            this.jetGenericControl8.Location = new System.Drawing.Point(12, 246);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 180;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 8;
            this.jetGenericControl8.Tag = "";
            this.jetGenericControl8.UnitWidth = 50;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "MC013002";
            this.jetGenericControl4.Location = new System.Drawing.Point(12, 194);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 180;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 6;
            this.jetGenericControl4.Tag = "";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "MC013004";
            this.jetGenericControl3.Location = new System.Drawing.Point(12, 168);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 180;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl3.TabIndex = 5;
            this.jetGenericControl3.Tag = "";
            this.jetGenericControl3.UnitWidth = 50;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "MC013003";
            this.jetGenericControl2.Location = new System.Drawing.Point(12, 142);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 180;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl2.TabIndex = 4;
            this.jetGenericControl2.Tag = "";
            this.jetGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR269";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 112);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl4.TabIndex = 3;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // AxisSetupFeedback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Name = "AxisSetupFeedback";
            this.Size = new System.Drawing.Size(375, 304);
            this.ResumeLayout(false);

		}

		#endregion

		private ZenriLixLabel zenriLixLabel1;
		private ZenriLixGenericControl zenriLixGenericControl1;
		private ZenriLixGenericControl zenriLixGenericControl2;
		/// <summary>
		/// This is the only row that sets ValueWidth, and with NameWidth 140 and UnitWidth 0 it
		/// departs from the 180/50 split the other rows use.
		/// </summary>
		private ZenriLixGenericControl zenriLixGenericControl3;
		private ZenriLixGenericControl jetGenericControl9;
		private ZenriLixGenericControl jetGenericControl8;
		private ZenriLixGenericControl jetGenericControl4;
		private ZenriLixGenericControl jetGenericControl3;
		private ZenriLixGenericControl jetGenericControl2;
		/// <summary>
		/// TabIndex 1 to 9 follows the rows from top to bottom (y 38 to 272), so moving a row means
		/// renumbering to keep keyboard order.
		/// </summary>
		private ZenriLixGenericControl zenriLixGenericControl4;
	}
}
