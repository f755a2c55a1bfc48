/*
 * Builds a fixed status page for an axis. Header labels and generic value controls, each pointing
 * at a value through its JetID string, are laid out in two 350-pixel columns at x 12 and x 386.
 * The constructor calls InitializeComponent once to create, configure and add every control, and
 * nothing else in the class reads or writes them afterwards. Dispose releases the components
 * container before the base class cleans up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solnolia.Motion.Setup.View.WinForms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
	public class AxisSetupStatus : SetupPage
	{
		private System.ComponentModel.IContainer components;

		#region Constructor

		public AxisSetupStatus()
		{
			// Every control field below stays null until this call creates and adds it.
			InitializeComponent();
		}

		#endregion Constructor

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}

			// This runs outside the if, so base cleanup still happens when disposing is false or
			// components is null.
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl16 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.zenriLixGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl17 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl18 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl19 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.jetGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl20 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl21 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl22 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.SuspendLayout();
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "Betriebszustand";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 82210;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 26;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC019003=1";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 140;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl2.TabIndex = 38;
            this.zenriLixGenericControl2.TabStop = false;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 20;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC019003=2";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 140;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl3.TabIndex = 39;
            this.zenriLixGenericControl3.TabStop = false;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 20;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC019003=3";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 90);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 140;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl5.TabIndex = 40;
            this.zenriLixGenericControl5.TabStop = false;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 0;
            this.zenriLixGenericControl5.ValueWidth = 20;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC019003=4";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 116);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 140;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl6.TabIndex = 41;
            this.zenriLixGenericControl6.TabStop = false;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 0;
            this.zenriLixGenericControl6.ValueWidth = 20;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "MC019003=5";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(576, 64);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 140;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl7.TabIndex = 42;
            this.zenriLixGenericControl7.TabStop = false;
            this.zenriLixGenericControl7.Tag = "";
            this.zenriLixGenericControl7.UnitWidth = 0;
            this.zenriLixGenericControl7.ValueWidth = 20;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Sonstige";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 2538;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 142);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 43;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC019002";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(386, 168);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 170;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 44;
            this.zenriLixGenericControl4.TabStop = false;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 0;
            this.zenriLixGenericControl4.ValueWidth = 180;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC019006";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 246);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 170;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 45;
            this.zenriLixGenericControl8.TabStop = false;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 180;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "MC019005";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(386, 220);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 170;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl9.TabIndex = 46;
            this.zenriLixGenericControl9.TabStop = false;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 180;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "MC019004";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(386, 194);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 170;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl10.TabIndex = 47;
            this.zenriLixGenericControl10.TabStop = false;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 0;
            this.zenriLixGenericControl10.ValueWidth = 180;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC019003=0";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(576, 38);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 140;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl1.TabIndex = 53;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 20;
            // 
            // zenriLixGenericControl16
            // 
            this.zenriLixGenericControl16.JetID = "MC019003=6";
            this.zenriLixGenericControl16.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl16.Location = new System.Drawing.Point(576, 90);
            this.zenriLixGenericControl16.Name = "zenriLixGenericControl16";
            this.zenriLixGenericControl16.NameWidth = 140;
            this.zenriLixGenericControl16.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl16.TabIndex = 54;
            this.zenriLixGenericControl16.TabStop = false;
            this.zenriLixGenericControl16.Tag = "";
            this.zenriLixGenericControl16.UnitWidth = 0;
            this.zenriLixGenericControl16.ValueWidth = 20;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "VIRT.Drive.OSVersionInstalled";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 230;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 58;
            this.zenriLixGenericControl12.TabStop = false;
            this.zenriLixGenericControl12.UnitWidth = 0;
            this.zenriLixGenericControl12.ValueWidth = 120;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "VIRT.Config.Axis.OSVersion";
            this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 230;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl13.TabIndex = 57;
            this.zenriLixGenericControl13.TabStop = false;
            this.zenriLixGenericControl13.UnitWidth = 0;
            this.zenriLixGenericControl13.ValueWidth = 120;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Software";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 56;
            this.zenriLixLabel3.TabStop = false;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "Drive";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = 10080;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 272);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 78;
            this.zenriLixLabel5.TabStop = false;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "DR100.11";
            this.zenriLixGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(12, 350);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 140;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl14.TabIndex = 77;
            this.zenriLixGenericControl14.TabStop = false;
            this.zenriLixGenericControl14.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl14.UnitWidth = 0;
            this.zenriLixGenericControl14.ValueWidth = 20;
            // 
            // zenriLixGenericControl15
            // 
            this.zenriLixGenericControl15.JetID = "DR100.10";
            this.zenriLixGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl15.Location = new System.Drawing.Point(12, 324);
            this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
            this.zenriLixGenericControl15.NameWidth = 140;
            this.zenriLixGenericControl15.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl15.TabIndex = 76;
            this.zenriLixGenericControl15.TabStop = false;
            this.zenriLixGenericControl15.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl15.UnitWidth = 0;
            this.zenriLixGenericControl15.ValueWidth = 20;
            // 
            // zenriLixGenericControl17
            // 
            this.zenriLixGenericControl17.JetID = "DR100.21";
            this.zenriLixGenericControl17.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl17.Location = new System.Drawing.Point(12, 298);
            this.zenriLixGenericControl17.Name = "zenriLixGenericControl17";
            this.zenriLixGenericControl17.NameWidth = 140;
            this.zenriLixGenericControl17.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl17.TabIndex = 75;
            this.zenriLixGenericControl17.TabStop = false;
            this.zenriLixGenericControl17.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl17.UnitWidth = 0;
            this.zenriLixGenericControl17.ValueWidth = 20;
            // 
            // zenriLixGenericControl18
            // 
            this.zenriLixGenericControl18.JetID = "DR100.20";
            this.zenriLixGenericControl18.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl18.Location = new System.Drawing.Point(202, 324);
            this.zenriLixGenericControl18.Name = "zenriLixGenericControl18";
            this.zenriLixGenericControl18.NameWidth = 140;
            this.zenriLixGenericControl18.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl18.TabIndex = 82;
            this.zenriLixGenericControl18.TabStop = false;
            this.zenriLixGenericControl18.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl18.UnitWidth = 0;
            this.zenriLixGenericControl18.ValueWidth = 20;
            // 
            // zenriLixGenericControl19
            // 
            this.zenriLixGenericControl19.JetID = "DR100.19";
            this.zenriLixGenericControl19.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl19.Location = new System.Drawing.Point(202, 298);
            this.zenriLixGenericControl19.Name = "zenriLixGenericControl19";
            this.zenriLixGenericControl19.NameWidth = 140;
            this.zenriLixGenericControl19.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl19.TabIndex = 80;
            this.zenriLixGenericControl19.TabStop = false;
            this.zenriLixGenericControl19.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl19.UnitWidth = 0;
            this.zenriLixGenericControl19.ValueWidth = 20;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "IO Status";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 10140;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 142);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 88;
            this.zenriLixLabel4.TabStop = false;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "MC019008.1";
            this.jetGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl11.Location = new System.Drawing.Point(12, 168);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.NameWidth = 330;
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl11.TabIndex = 85;
            this.jetGenericControl11.TabStop = false;
            this.jetGenericControl11.Tag = "";
            this.jetGenericControl11.UnitWidth = 0;
            this.jetGenericControl11.ValueWidth = 20;
            // 
            // zenriLixGenericControl20
            // 
            this.zenriLixGenericControl20.JetID = "MC019008.2";
            this.zenriLixGenericControl20.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl20.Location = new System.Drawing.Point(12, 220);
            this.zenriLixGenericControl20.Name = "zenriLixGenericControl20";
            this.zenriLixGenericControl20.NameWidth = 330;
            this.zenriLixGenericControl20.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl20.TabIndex = 84;
            this.zenriLixGenericControl20.TabStop = false;
            this.zenriLixGenericControl20.Tag = "";
            this.zenriLixGenericControl20.UnitWidth = 0;
            this.zenriLixGenericControl20.ValueWidth = 20;
            // 
            // zenriLixGenericControl21
            // 
            this.zenriLixGenericControl21.JetID = "MC019008.0";
            this.zenriLixGenericControl21.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl21.Location = new System.Drawing.Point(12, 194);
            this.zenriLixGenericControl21.Name = "zenriLixGenericControl21";
            this.zenriLixGenericControl21.NameWidth = 330;
            this.zenriLixGenericControl21.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl21.TabIndex = 83;
            this.zenriLixGenericControl21.TabStop = false;
            this.zenriLixGenericControl21.Tag = "";
            this.zenriLixGenericControl21.UnitWidth = 0;
            this.zenriLixGenericControl21.ValueWidth = 20;
            // 
            // zenriLixGenericControl22
            // 
            this.zenriLixGenericControl22.JetID = "VIRT.MC.Version";
            this.zenriLixGenericControl22.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl22.Location = new System.Drawing.Point(12, 90);
            this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
            this.zenriLixGenericControl22.NameWidth = 230;
            this.zenriLixGenericControl22.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl22.TabIndex = 89;
            this.zenriLixGenericControl22.TabStop = false;
            this.zenriLixGenericControl22.UnitWidth = 0;
            this.zenriLixGenericControl22.ValueWidth = 120;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "VIRT.Drive.OEMVersion";
            this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(12, 116);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 230;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl11.TabIndex = 90;
            this.zenriLixGenericControl11.TabStop = false;
            this.zenriLixGenericControl11.UnitWidth = 0;
            this.zenriLixGenericControl11.ValueWidth = 120;
            // 
            // AxisSetupStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl22);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl20);
            this.Controls.Add(this.zenriLixGenericControl21);
            this.Controls.Add(this.zenriLixGenericControl18);
            this.Controls.Add(this.zenriLixGenericControl19);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl15);
            this.Controls.Add(this.zenriLixGenericControl17);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixGenericControl16);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Name = "AxisSetupStatus";
            this.Size = new System.Drawing.Size(749, 437);
            this.ResumeLayout(false);

		}

		private ZenriLixLabel zenriLixLabel1;
		/// <summary>
		/// This is one of seven controls whose JetIDs end in =0 to =6. They sit in rows 26 pixels
		/// apart: y 38, 64, 90 and 116 at x 386, and y 38, 64 and 90 at x 576.
		/// </summary>
		private ZenriLixGenericControl zenriLixGenericControl2;
		private ZenriLixGenericControl zenriLixGenericControl3;
		private ZenriLixGenericControl zenriLixGenericControl5;
		private ZenriLixGenericControl zenriLixGenericControl6;
		private ZenriLixGenericControl zenriLixGenericControl7;
		private ZenriLixLabel zenriLixLabel2;
		private ZenriLixGenericControl zenriLixGenericControl4;
		private ZenriLixGenericControl zenriLixGenericControl8;
		private ZenriLixGenericControl zenriLixGenericControl9;
		private ZenriLixGenericControl zenriLixGenericControl10;
		private ZenriLixGenericControl zenriLixGenericControl1;
		private ZenriLixGenericControl zenriLixGenericControl16;
		private ZenriLixGenericControl zenriLixGenericControl12;
		private ZenriLixGenericControl zenriLixGenericControl13;
		private ZenriLixLabel zenriLixLabel3;
		private ZenriLixLabel zenriLixLabel5;
		/// <summary>
		/// Controls 14, 15, 17, 18 and 19 share the Tag IAxisMoveHome.IsReferenceSet, while the
		/// other controls have an empty or unset Tag.
		/// </summary>
		private ZenriLixGenericControl zenriLixGenericControl14;
		private ZenriLixGenericControl zenriLixGenericControl15;
		private ZenriLixGenericControl zenriLixGenericControl17;
		private ZenriLixGenericControl zenriLixGenericControl18;
		private ZenriLixGenericControl zenriLixGenericControl19;
		private ZenriLixLabel zenriLixLabel4;
		/// <summary>
		/// Named jetGenericControl11 but typed like the others; zenriLixGenericControl11 is a
		/// separate control, so renaming either must keep the two distinct.
		/// </summary>
		private ZenriLixGenericControl jetGenericControl11;
		private ZenriLixGenericControl zenriLixGenericControl20;
		private ZenriLixGenericControl zenriLixGenericControl21;
		private ZenriLixGenericControl zenriLixGenericControl22;
		private ZenriLixGenericControl zenriLixGenericControl11;
		#endregion Component Designer generated code
	}
}
