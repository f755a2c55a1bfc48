/*
 * A setup page that shows two fixed-position columns headed "Device Info" and "Device Status",
 * each filled with generic controls bound to JetID strings, with all positions and sizes set once
 * at construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Controls.Setup;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
	public class AxisSetupDeviceStatus : SetupPage
	{
		private System.ComponentModel.IContainer components;

		public AxisSetupDeviceStatus()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The components container is disposed only on an explicit Dispose call; the base call
		/// then releases the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Komponenten-Designer generierter Code

		/// <summary>
		/// Layout is suspended while coordinates are set so controls aren't re-laid out one by one;
		/// sizes scale from a 6x13 font base.
		/// </summary>
		private void InitializeComponent()
		{
			this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.zenriLixGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl16 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl17 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl18 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl26 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl27 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.SuspendLayout();
			// 
			// zenriLixLabel2
			// 
			this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
			this.zenriLixLabel2.DefaultText = "*** Device Status";
			this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel2.LabelNo = -1;
			this.zenriLixLabel2.Location = new System.Drawing.Point(386, 12);
			this.zenriLixLabel2.Name = "zenriLixLabel2";
			this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel2.TabIndex = 100;
			// 
			// zenriLixGenericControl6
			// 
			this.zenriLixGenericControl6.JetID = "DM020007";
			this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl6.Location = new System.Drawing.Point(12, 116);
			this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
			this.zenriLixGenericControl6.NameWidth = 180;
			this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl6.TabIndex = 96;
			this.zenriLixGenericControl6.UnitWidth = 0;
			this.zenriLixGenericControl6.ValueWidth = 170;
			// 
			// zenriLixGenericControl5
			// 
			this.zenriLixGenericControl5.JetID = "DM020006";
			this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl5.Location = new System.Drawing.Point(12, 90);
			this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
			this.zenriLixGenericControl5.NameWidth = 180;
			this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl5.TabIndex = 95;
			this.zenriLixGenericControl5.UnitWidth = 0;
			this.zenriLixGenericControl5.ValueWidth = 170;
			// 
			// zenriLixGenericControl11
			// 
			this.zenriLixGenericControl11.JetID = "DM030103.0";
			this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl11.Location = new System.Drawing.Point(192, 194);
			this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
			this.zenriLixGenericControl11.NameWidth = 150;
			this.zenriLixGenericControl11.Size = new System.Drawing.Size(170, 20);
			this.zenriLixGenericControl11.TabIndex = 90;
			this.zenriLixGenericControl11.UnitWidth = 0;
			this.zenriLixGenericControl11.ValueWidth = 20;
			// 
			// zenriLixGenericControl12
			// 
			this.zenriLixGenericControl12.JetID = "DM030003";
			this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 64);
			this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
			this.zenriLixGenericControl12.NameWidth = 180;
			this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl12.TabIndex = 58;
			this.zenriLixGenericControl12.UnitWidth = 0;
			this.zenriLixGenericControl12.ValueWidth = 170;
			// 
			// zenriLixGenericControl13
			// 
			this.zenriLixGenericControl13.JetID = "DM030002";
			this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl13.Location = new System.Drawing.Point(12, 38);
			this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
			this.zenriLixGenericControl13.NameWidth = 180;
			this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl13.TabIndex = 57;
			this.zenriLixGenericControl13.UnitWidth = 0;
			this.zenriLixGenericControl13.ValueWidth = 170;
			// 
			// zenriLixLabel3
			// 
			this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
			this.zenriLixLabel3.DefaultText = "*** Device Info";
			this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel3.LabelNo = -1;
			this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
			this.zenriLixLabel3.Name = "zenriLixLabel3";
			this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel3.TabIndex = 56;
			// 
			// zenriLixGenericControl15
			// 
			this.zenriLixGenericControl15.JetID = "DM030006.0";
			this.zenriLixGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl15.Location = new System.Drawing.Point(386, 38);
			this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
			this.zenriLixGenericControl15.NameWidth = 152;
			this.zenriLixGenericControl15.Size = new System.Drawing.Size(172, 20);
			this.zenriLixGenericControl15.TabIndex = 141;
			this.zenriLixGenericControl15.UnitWidth = 0;
			this.zenriLixGenericControl15.ValueWidth = 20;
			// 
			// zenriLixGenericControl16
			// 
			this.zenriLixGenericControl16.JetID = "DM030006.1";
			this.zenriLixGenericControl16.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl16.Location = new System.Drawing.Point(386, 67);
			this.zenriLixGenericControl16.Name = "zenriLixGenericControl16";
			this.zenriLixGenericControl16.NameWidth = 152;
			this.zenriLixGenericControl16.Size = new System.Drawing.Size(172, 20);
			this.zenriLixGenericControl16.TabIndex = 142;
			this.zenriLixGenericControl16.UnitWidth = 0;
			this.zenriLixGenericControl16.ValueWidth = 20;
			// 
			// zenriLixGenericControl17
			// 
			this.zenriLixGenericControl17.JetID = "DM030006.2";
			this.zenriLixGenericControl17.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl17.Location = new System.Drawing.Point(386, 96);
			this.zenriLixGenericControl17.Name = "zenriLixGenericControl17";
			this.zenriLixGenericControl17.NameWidth = 152;
			this.zenriLixGenericControl17.Size = new System.Drawing.Size(172, 20);
			this.zenriLixGenericControl17.TabIndex = 143;
			this.zenriLixGenericControl17.UnitWidth = 0;
			this.zenriLixGenericControl17.ValueWidth = 20;
			// 
			// zenriLixGenericControl18
			// 
			this.zenriLixGenericControl18.JetID = "DM030006.3";
			this.zenriLixGenericControl18.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl18.Location = new System.Drawing.Point(564, 38);
			this.zenriLixGenericControl18.Name = "zenriLixGenericControl18";
			this.zenriLixGenericControl18.NameWidth = 152;
			this.zenriLixGenericControl18.Size = new System.Drawing.Size(172, 20);
			this.zenriLixGenericControl18.TabIndex = 144;
			this.zenriLixGenericControl18.UnitWidth = 0;
			this.zenriLixGenericControl18.ValueWidth = 20;
			// 
			// zenriLixGenericControl26
			// 
			this.zenriLixGenericControl26.JetID = "DM030006.4";
			this.zenriLixGenericControl26.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl26.Location = new System.Drawing.Point(564, 67);
			this.zenriLixGenericControl26.Name = "zenriLixGenericControl26";
			this.zenriLixGenericControl26.NameWidth = 152;
			this.zenriLixGenericControl26.Size = new System.Drawing.Size(172, 20);
			this.zenriLixGenericControl26.TabIndex = 145;
			this.zenriLixGenericControl26.UnitWidth = 0;
			this.zenriLixGenericControl26.ValueWidth = 20;
			// 
			// zenriLixGenericControl27
			// 
			this.zenriLixGenericControl27.JetID = "DM030006.5";
			this.zenriLixGenericControl27.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl27.Location = new System.Drawing.Point(564, 96);
			this.zenriLixGenericControl27.Name = "zenriLixGenericControl27";
			this.zenriLixGenericControl27.NameWidth = 152;
			this.zenriLixGenericControl27.Size = new System.Drawing.Size(172, 20);
			this.zenriLixGenericControl27.TabIndex = 146;
			this.zenriLixGenericControl27.UnitWidth = 0;
			this.zenriLixGenericControl27.ValueWidth = 20;
			// 
			// zenriLixGenericControl9
			// 
			this.zenriLixGenericControl9.JetID = "DM030104.0";
			this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl9.Location = new System.Drawing.Point(12, 194);
			this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
			this.zenriLixGenericControl9.NameWidth = 150;
			this.zenriLixGenericControl9.Size = new System.Drawing.Size(170, 20);
			this.zenriLixGenericControl9.TabIndex = 148;
			this.zenriLixGenericControl9.UnitWidth = 0;
			this.zenriLixGenericControl9.ValueWidth = 20;
			// 
			// zenriLixGenericControl1
			// 
			this.zenriLixGenericControl1.JetID = "DM030105";
			this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Generic;
			this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 168);
			this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
			this.zenriLixGenericControl1.NameWidth = 180;
			this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl1.TabIndex = 149;
			this.zenriLixGenericControl1.UnitWidth = 40;
			this.zenriLixGenericControl1.ValueWidth = 130;
			// 
			// AxisSetupDeviceStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.zenriLixGenericControl1);
			this.Controls.Add(this.zenriLixGenericControl9);
			this.Controls.Add(this.zenriLixGenericControl27);
			this.Controls.Add(this.zenriLixGenericControl26);
			this.Controls.Add(this.zenriLixGenericControl18);
			this.Controls.Add(this.zenriLixGenericControl17);
			this.Controls.Add(this.zenriLixGenericControl16);
			this.Controls.Add(this.zenriLixGenericControl15);
			this.Controls.Add(this.zenriLixLabel2);
			this.Controls.Add(this.zenriLixGenericControl6);
			this.Controls.Add(this.zenriLixGenericControl5);
			this.Controls.Add(this.zenriLixGenericControl11);
			this.Controls.Add(this.zenriLixGenericControl12);
			this.Controls.Add(this.zenriLixGenericControl13);
			this.Controls.Add(this.zenriLixLabel3);
			this.Name = "AxisSetupDeviceStatus";
			this.Size = new System.Drawing.Size(749, 419);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only InitializeComponent assigns these fields.
		/// </summary>
		ZenriLixGenericControl zenriLixGenericControl12;
		ZenriLixGenericControl zenriLixGenericControl13;
		ZenriLixLabel zenriLixLabel3;
		ZenriLixGenericControl zenriLixGenericControl11;
		ZenriLixGenericControl zenriLixGenericControl5;
		ZenriLixGenericControl zenriLixGenericControl6;
		ZenriLixLabel zenriLixLabel2;
		ZenriLixGenericControl zenriLixGenericControl15;
		ZenriLixGenericControl zenriLixGenericControl16;
		ZenriLixGenericControl zenriLixGenericControl17;
		ZenriLixGenericControl zenriLixGenericControl18;
		ZenriLixGenericControl zenriLixGenericControl26;
		ZenriLixGenericControl zenriLixGenericControl27;
		ZenriLixGenericControl zenriLixGenericControl9;
		ZenriLixGenericControl zenriLixGenericControl1;
	}
}
