/*
 * Lays out the motor setup page of an axis and holds no logic beyond initialization and disposal.
 * Its parameter fields sit in two columns under bold section labels, the left at x = 12 and the
 * right at x = 386. Each field is tied to a drive parameter through its JetID, and two command
 * buttons sit below the left column.
 */
using Solnolia.Motion.Setup.View.WinForms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model.DataItems;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
	public class AxisSetupMotor : SetupPage
	{
		private System.ComponentModel.IContainer components;

		public AxisSetupMotor()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Every right-column control has TabStop false, so Tab moves only through the left-column
		/// fields (TabIndex 3–13) and then the two buttons (14, 15).
		/// </summary>
		private void InitializeComponent()
		{
			this.jetGenericControl5 = new ZenriLixGenericControl ();
			this.jetGenericControl6 = new ZenriLixGenericControl ();
			this.jetGenericControl7 = new ZenriLixGenericControl ();
			this.jetGenericControl9 = new ZenriLixGenericControl ();
			this.jetGenericControl10 = new ZenriLixGenericControl ();
			this.jetGenericControl11 = new ZenriLixGenericControl ();
			this.jetGenericControl12 = new ZenriLixGenericControl ();
			this.jetGenericControl14 = new ZenriLixGenericControl ();
			this.jetGenericControl15 = new ZenriLixGenericControl ();
			this.jetGenericControl16 = new ZenriLixGenericControl ();
			this.jetGenericControl17 = new ZenriLixGenericControl ();
			this.jetGenericControl18 = new ZenriLixGenericControl ();
			this.jetGenericControl19 = new ZenriLixGenericControl ();
			this.jetGenericControl21 = new ZenriLixGenericControl ();
			this.jetGenericControl22 = new ZenriLixGenericControl ();
			this.jetGenericControl23 = new ZenriLixGenericControl ();
			this.jetGenericControl24 = new ZenriLixGenericControl ();
			this.jetGenericControl25 = new ZenriLixGenericControl ();
			this.zenriLixLabel3 = new ZenriLixLabel ();
			this.zenriLixLabel2 = new ZenriLixLabel ();
			this.zenriLixLabel4 = new ZenriLixLabel ();
			this.zenriLixLabel1 = new ZenriLixLabel ();
			this.zenriLixGenericControl1 = new ZenriLixGenericControl ();
			this.zenriLixGenericControl2 = new ZenriLixGenericControl ();
			this.btnCalculateCurrentControlSettings = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton ();
			this.btnResetMotorParameters = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton ();
			this.zenriLixGenericControl3 = new ZenriLixGenericControl ();
			this.jetMotorInfoIcon1 = new JetMotorInfoIcon ();
			this.SuspendLayout ();
			// 
			// btnCalculateCurrentControlSettings
			// 
			this.btnCalculateCurrentControlSettings.AcceleratorKey = System.Windows.Forms.Keys.None;
			this.btnCalculateCurrentControlSettings.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.btnCalculateCurrentControlSettings.Image = null;
			this.btnCalculateCurrentControlSettings.JetID = "CalculateCurrentControlSettings";
			this.btnCalculateCurrentControlSettings.Location = new System.Drawing.Point (12, 376);
			this.btnCalculateCurrentControlSettings.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
			this.btnCalculateCurrentControlSettings.Name = "btnCalculateCurrentControlSettings";
			this.btnCalculateCurrentControlSettings.Size = new System.Drawing.Size (152, 20);
			this.btnCalculateCurrentControlSettings.TabIndex = 15;
			// 
			// btnResetMotorParameters
			// 
			this.btnResetMotorParameters.AcceleratorKey = System.Windows.Forms.Keys.None;
			this.btnResetMotorParameters.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.btnResetMotorParameters.Image = null;
			this.btnResetMotorParameters.JetID = "ResetMotorParameters";
			this.btnResetMotorParameters.Location = new System.Drawing.Point (12, 350);
			this.btnResetMotorParameters.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
			this.btnResetMotorParameters.Name = "btnResetMotorParameters";
			this.btnResetMotorParameters.Size = new System.Drawing.Size (200, 20);
			this.btnResetMotorParameters.TabIndex = 14;
			// 
			// jetMotorInfoIcon1
			// 
			this.jetMotorInfoIcon1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.jetMotorInfoIcon1.JetID = "DR610";
			this.jetMotorInfoIcon1.Location = new System.Drawing.Point (131, 40);
			this.jetMotorInfoIcon1.Margin = new System.Windows.Forms.Padding (4);
			this.jetMotorInfoIcon1.Name = "jetMotorInfoIcon1";
			this.jetMotorInfoIcon1.Size = new System.Drawing.Size (20, 20);
			this.jetMotorInfoIcon1.TabIndex = 2;
			// 
			// zenriLixGenericControl3
			// 
			this.zenriLixGenericControl3.JetID = "DR610";
			this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.zenriLixGenericControl3.Location = new System.Drawing.Point (12, 38);
			this.zenriLixGenericControl3.Margin = new System.Windows.Forms.Padding (4);
			this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
			this.zenriLixGenericControl3.NameWidth = 145;
			this.zenriLixGenericControl3.Size = new System.Drawing.Size (350, 24);
			this.zenriLixGenericControl3.TabIndex = 3;
			this.zenriLixGenericControl3.Tag = "DriveMotor.VoltageConstant";
			this.zenriLixGenericControl3.UnitWidth = 0;
			this.zenriLixGenericControl3.ValueWidth = 205;
			// 
			// zenriLixGenericControl2
			// 
			this.zenriLixGenericControl2.JetID = "DR603";
			this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.zenriLixGenericControl2.Location = new System.Drawing.Point (386, 116);
			this.zenriLixGenericControl2.Margin = new System.Windows.Forms.Padding (4);
			this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
			this.zenriLixGenericControl2.NameWidth = 180;
			this.zenriLixGenericControl2.Size = new System.Drawing.Size (350, 20);
			this.zenriLixGenericControl2.TabIndex = 20;
			this.zenriLixGenericControl2.TabStop = false;
			this.zenriLixGenericControl2.Tag = "DriveMotor.TemperatureSensorType";
			this.zenriLixGenericControl2.UnitWidth = 50;
			// 
			// zenriLixGenericControl1
			// 
			this.zenriLixGenericControl1.JetID = "DR609";
			this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.zenriLixGenericControl1.Location = new System.Drawing.Point (386, 220);
			this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding (4);
			this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
			this.zenriLixGenericControl1.NameWidth = 180;
			this.zenriLixGenericControl1.Size = new System.Drawing.Size (350, 24);
			this.zenriLixGenericControl1.TabIndex = 23;
			this.zenriLixGenericControl1.TabStop = false;
			this.zenriLixGenericControl1.Tag = "DriveMotor.TemperatureSensorType";
			this.zenriLixGenericControl1.UnitWidth = 50;
			// 
			// zenriLixLabel1
			// 
			this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
			this.zenriLixLabel1.DefaultText = "";
			this.zenriLixLabel1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel1.LabelNo = 12004;
			this.zenriLixLabel1.Location = new System.Drawing.Point (386, 12);
			this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding (4);
			this.zenriLixLabel1.Name = "zenriLixLabel1";
			this.zenriLixLabel1.Size = new System.Drawing.Size (350, 16);
			this.zenriLixLabel1.TabIndex = 16;
			this.zenriLixLabel1.TabStop = false;
			// 
			// zenriLixLabel4
			// 
			this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
			this.zenriLixLabel4.DefaultText = "I²t-Überwachung";
			this.zenriLixLabel4.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel4.LabelNo = 7236;
			this.zenriLixLabel4.Location = new System.Drawing.Point (386, 272);
			this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding (4);
			this.zenriLixLabel4.Name = "zenriLixLabel4";
			this.zenriLixLabel4.Size = new System.Drawing.Size (350, 16);
			this.zenriLixLabel4.TabIndex = 24;
			this.zenriLixLabel4.TabStop = false;
			// 
			// zenriLixLabel2
			// 
			this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
			this.zenriLixLabel2.DefaultText = "Überwachung";
			this.zenriLixLabel2.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel2.LabelNo = 10040;
			this.zenriLixLabel2.Location = new System.Drawing.Point (386, 168);
			this.zenriLixLabel2.Margin = new System.Windows.Forms.Padding (4);
			this.zenriLixLabel2.Name = "zenriLixLabel2";
			this.zenriLixLabel2.Size = new System.Drawing.Size (350, 16);
			this.zenriLixLabel2.TabIndex = 21;
			this.zenriLixLabel2.TabStop = false;
			// 
			// zenriLixLabel3
			// 
			this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
			this.zenriLixLabel3.DefaultText = "Motorauswahl";
			this.zenriLixLabel3.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel3.LabelNo = 2532;
			this.zenriLixLabel3.Location = new System.Drawing.Point (12, 12);
			this.zenriLixLabel3.Margin = new System.Windows.Forms.Padding (4);
			this.zenriLixLabel3.Name = "zenriLixLabel3";
			this.zenriLixLabel3.Size = new System.Drawing.Size (350, 16);
			this.zenriLixLabel3.TabIndex = 1;
			this.zenriLixLabel3.TabStop = false;
			// 
			// jetGenericControl25
			// 
			this.jetGenericControl25.JetID = "DR647";
			this.jetGenericControl25.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl25.Location = new System.Drawing.Point (12, 324);
			this.jetGenericControl25.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl25.Name = "jetGenericControl25";
			this.jetGenericControl25.NameWidth = 180;
			this.jetGenericControl25.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl25.TabIndex = 13;
			this.jetGenericControl25.Tag = "DriveMotor.ThermalDelayTime";
			this.jetGenericControl25.UnitWidth = 70;
			// 
			// jetGenericControl24
			// 
			this.jetGenericControl24.JetID = "DR123";
			this.jetGenericControl24.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl24.Location = new System.Drawing.Point (12, 298);
			this.jetGenericControl24.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl24.Name = "jetGenericControl24";
			this.jetGenericControl24.NameWidth = 180;
			this.jetGenericControl24.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl24.TabIndex = 12;
			this.jetGenericControl24.Tag = "DriveMotor.PolePairCount";
			this.jetGenericControl24.UnitWidth = 70;
			// 
			// jetGenericControl23
			// 
			this.jetGenericControl23.JetID = "DR116";
			this.jetGenericControl23.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl23.Location = new System.Drawing.Point (12, 272);
			this.jetGenericControl23.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl23.Name = "jetGenericControl23";
			this.jetGenericControl23.NameWidth = 180;
			this.jetGenericControl23.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl23.TabIndex = 11;
			this.jetGenericControl23.Tag = "DriveMotor.CommutationOffset";
			this.jetGenericControl23.UnitWidth = 70;
			// 
			// jetGenericControl22
			// 
			this.jetGenericControl22.JetID = "DR612";
			this.jetGenericControl22.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl22.Location = new System.Drawing.Point (12, 246);
			this.jetGenericControl22.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl22.Name = "jetGenericControl22";
			this.jetGenericControl22.NameWidth = 180;
			this.jetGenericControl22.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl22.TabIndex = 10;
			this.jetGenericControl22.Tag = "DriveMotor.Resistance";
			this.jetGenericControl22.UnitWidth = 70;
			// 
			// jetGenericControl21
			// 
			this.jetGenericControl21.JetID = "DR611";
			this.jetGenericControl21.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl21.Location = new System.Drawing.Point (12, 220);
			this.jetGenericControl21.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl21.Name = "jetGenericControl21";
			this.jetGenericControl21.NameWidth = 180;
			this.jetGenericControl21.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl21.TabIndex = 9;
			this.jetGenericControl21.Tag = "DriveMotor.Inductance";
			this.jetGenericControl21.UnitWidth = 70;
			// 
			// jetGenericControl19
			// 
			this.jetGenericControl19.JetID = "DR615";
			this.jetGenericControl19.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl19.Location = new System.Drawing.Point (12, 194);
			this.jetGenericControl19.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl19.Name = "jetGenericControl19";
			this.jetGenericControl19.NameWidth = 180;
			this.jetGenericControl19.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl19.TabIndex = 8;
			this.jetGenericControl19.Tag = "DriveMotor.RatedSpeed";
			this.jetGenericControl19.UnitWidth = 70;
			// 
			// jetGenericControl18
			// 
			this.jetGenericControl18.JetID = "DR614";
			this.jetGenericControl18.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl18.Location = new System.Drawing.Point (12, 168);
			this.jetGenericControl18.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl18.Name = "jetGenericControl18";
			this.jetGenericControl18.NameWidth = 180;
			this.jetGenericControl18.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl18.TabIndex = 7;
			this.jetGenericControl18.Tag = "DriveMotor.PeakCurrent";
			this.jetGenericControl18.UnitWidth = 70;
			// 
			// jetGenericControl17
			// 
			this.jetGenericControl17.JetID = "DR613";
			this.jetGenericControl17.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl17.Location = new System.Drawing.Point (12, 142);
			this.jetGenericControl17.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl17.Name = "jetGenericControl17";
			this.jetGenericControl17.NameWidth = 180;
			this.jetGenericControl17.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl17.TabIndex = 6;
			this.jetGenericControl17.Tag = "DriveMotor.RatedCurrent";
			this.jetGenericControl17.UnitWidth = 70;
			// 
			// jetGenericControl16
			// 
			this.jetGenericControl16.JetID = "DR616";
			this.jetGenericControl16.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl16.Location = new System.Drawing.Point (12, 118);
			this.jetGenericControl16.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl16.Name = "jetGenericControl16";
			this.jetGenericControl16.NameWidth = 180;
			this.jetGenericControl16.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl16.TabIndex = 5;
			this.jetGenericControl16.Tag = "DriveMotor.TorqueConstant";
			this.jetGenericControl16.UnitWidth = 70;
			// 
			// jetGenericControl15
			// 
			this.jetGenericControl15.JetID = "DR505";
			this.jetGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl15.Location = new System.Drawing.Point (12, 90);
			this.jetGenericControl15.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl15.Name = "jetGenericControl15";
			this.jetGenericControl15.NameWidth = 180;
			this.jetGenericControl15.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl15.TabIndex = 4;
			this.jetGenericControl15.Tag = "DriveMotor.VoltageConstant";
			this.jetGenericControl15.UnitWidth = 70;
			// 
			// jetGenericControl14
			// 
			this.jetGenericControl14.JetID = "DR602";
			this.jetGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl14.Location = new System.Drawing.Point (386, 90);
			this.jetGenericControl14.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl14.Name = "jetGenericControl14";
			this.jetGenericControl14.NameWidth = 180;
			this.jetGenericControl14.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl14.TabIndex = 19;
			this.jetGenericControl14.TabStop = false;
			this.jetGenericControl14.Tag = "DriveMotor.TemperatureSensorType";
			this.jetGenericControl14.UnitWidth = 50;
			// 
			// jetGenericControl12
			// 
			this.jetGenericControl12.JetID = "DR653";
			this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl12.Location = new System.Drawing.Point (386, 376);
			this.jetGenericControl12.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl12.Name = "jetGenericControl12";
			this.jetGenericControl12.NameWidth = 180;
			this.jetGenericControl12.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl12.TabIndex = 28;
			this.jetGenericControl12.TabStop = false;
			this.jetGenericControl12.Tag = "DriveMotor.I2TULValue";
			this.jetGenericControl12.UnitWidth = 50;
			// 
			// jetGenericControl11
			// 
			this.jetGenericControl11.JetID = "DR649";
			this.jetGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl11.Location = new System.Drawing.Point (386, 324);
			this.jetGenericControl11.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl11.Name = "jetGenericControl11";
			this.jetGenericControl11.NameWidth = 180;
			this.jetGenericControl11.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl11.TabIndex = 26;
			this.jetGenericControl11.TabStop = false;
			this.jetGenericControl11.Tag = "DriveMotor.I2TWarningLimit";
			this.jetGenericControl11.UnitWidth = 50;
			// 
			// jetGenericControl10
			// 
			this.jetGenericControl10.JetID = "DR648";
			this.jetGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl10.Location = new System.Drawing.Point (386, 350);
			this.jetGenericControl10.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl10.Name = "jetGenericControl10";
			this.jetGenericControl10.NameWidth = 180;
			this.jetGenericControl10.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl10.TabIndex = 27;
			this.jetGenericControl10.TabStop = false;
			this.jetGenericControl10.Tag = "DriveMotor.I2TValue";
			this.jetGenericControl10.UnitWidth = 50;
			// 
			// jetGenericControl9
			// 
			this.jetGenericControl9.JetID = "DR645";
			this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl9.Location = new System.Drawing.Point (386, 298);
			this.jetGenericControl9.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl9.Name = "jetGenericControl9";
			this.jetGenericControl9.NameWidth = 140;
			this.jetGenericControl9.Size = new System.Drawing.Size (350, 24);
			this.jetGenericControl9.TabIndex = 25;
			this.jetGenericControl9.TabStop = false;
			this.jetGenericControl9.Tag = "DriveMotor.I2ToperatingMode";
			this.jetGenericControl9.UnitWidth = 0;
			this.jetGenericControl9.ValueWidth = 210;
			// 
			// jetGenericControl7
			// 
			this.jetGenericControl7.JetID = "DR565";
			this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl7.Location = new System.Drawing.Point (386, 38);
			this.jetGenericControl7.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl7.Name = "jetGenericControl7";
			this.jetGenericControl7.NameWidth = 180;
			this.jetGenericControl7.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl7.TabIndex = 17;
			this.jetGenericControl7.TabStop = false;
			this.jetGenericControl7.Tag = "DriveMotor.ShaftPosition";
			this.jetGenericControl7.UnitWidth = 50;
			// 
			// jetGenericControl6
			// 
			this.jetGenericControl6.JetID = "DR562";
			this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl6.Location = new System.Drawing.Point (386, 64);
			this.jetGenericControl6.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl6.Name = "jetGenericControl6";
			this.jetGenericControl6.NameWidth = 180;
			this.jetGenericControl6.Size = new System.Drawing.Size (350, 20);
			this.jetGenericControl6.TabIndex = 18;
			this.jetGenericControl6.TabStop = false;
			this.jetGenericControl6.Tag = "DriveMotor.Temperature";
			this.jetGenericControl6.UnitWidth = 50;
			// 
			// jetGenericControl5
			// 
			this.jetGenericControl5.JetID = "DR540.4";
			this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl5.Location = new System.Drawing.Point (386, 194);
			this.jetGenericControl5.Margin = new System.Windows.Forms.Padding (4);
			this.jetGenericControl5.Name = "jetGenericControl5";
			this.jetGenericControl5.NameWidth = 180;
			this.jetGenericControl5.Size = new System.Drawing.Size (350, 24);
			this.jetGenericControl5.TabIndex = 22;
			this.jetGenericControl5.TabStop = false;
			this.jetGenericControl5.Tag = "DriveMotor.MotorAndCableTestEnabled";
			this.jetGenericControl5.UnitWidth = 50;
			// 
			// AxisSetupMotor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.jetMotorInfoIcon1);
			this.Controls.Add (this.zenriLixGenericControl3);
			this.Controls.Add (this.btnResetMotorParameters);
			this.Controls.Add (this.btnCalculateCurrentControlSettings);
			this.Controls.Add (this.zenriLixGenericControl2);
			this.Controls.Add (this.zenriLixGenericControl1);
			this.Controls.Add (this.zenriLixLabel1);
			this.Controls.Add (this.zenriLixLabel4);
			this.Controls.Add (this.zenriLixLabel2);
			this.Controls.Add (this.zenriLixLabel3);
			this.Controls.Add (this.jetGenericControl25);
			this.Controls.Add (this.jetGenericControl24);
			this.Controls.Add (this.jetGenericControl23);
			this.Controls.Add (this.jetGenericControl22);
			this.Controls.Add (this.jetGenericControl21);
			this.Controls.Add (this.jetGenericControl19);
			this.Controls.Add (this.jetGenericControl18);
			this.Controls.Add (this.jetGenericControl17);
			this.Controls.Add (this.jetGenericControl16);
			this.Controls.Add (this.jetGenericControl15);
			this.Controls.Add (this.jetGenericControl14);
			this.Controls.Add (this.jetGenericControl12);
			this.Controls.Add (this.jetGenericControl11);
			this.Controls.Add (this.jetGenericControl10);
			this.Controls.Add (this.jetGenericControl9);
			this.Controls.Add (this.jetGenericControl7);
			this.Controls.Add (this.jetGenericControl6);
			this.Controls.Add (this.jetGenericControl5);
			this.Name = "AxisSetupMotor";
			this.Size = new System.Drawing.Size (747, 411);
			this.ResumeLayout (false);

		}
		private ZenriLixGenericControl jetGenericControl5;
		private ZenriLixGenericControl jetGenericControl6;
		private ZenriLixGenericControl jetGenericControl7;
		private ZenriLixGenericControl jetGenericControl9;
		private ZenriLixGenericControl jetGenericControl10;
		private ZenriLixGenericControl jetGenericControl11;
		private ZenriLixGenericControl jetGenericControl12;
		private ZenriLixGenericControl jetGenericControl14;
		private ZenriLixGenericControl jetGenericControl15;
		private ZenriLixGenericControl jetGenericControl16;
		private ZenriLixGenericControl jetGenericControl17;
		private ZenriLixGenericControl jetGenericControl18;
		private ZenriLixGenericControl jetGenericControl19;
		private ZenriLixGenericControl jetGenericControl21;
		private ZenriLixGenericControl jetGenericControl22;
		private ZenriLixGenericControl jetGenericControl23;
		private ZenriLixGenericControl jetGenericControl24;
		private ZenriLixGenericControl jetGenericControl25;
		private ZenriLixLabel zenriLixLabel3;
		private ZenriLixLabel zenriLixLabel2;
		private ZenriLixLabel zenriLixLabel4;
		private ZenriLixLabel zenriLixLabel1;
		private ZenriLixGenericControl zenriLixGenericControl1;
		private ZenriLixGenericControl zenriLixGenericControl2;
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnCalculateCurrentControlSettings;
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnResetMotorParameters;
		/// <summary>
		/// This field and jetMotorInfoIcon1 share JetID DR610; the icon is placed at (131, 40),
		/// inside this field's area on the same row.
		/// </summary>
		private ZenriLixGenericControl zenriLixGenericControl3;
		private JetMotorInfoIcon jetMotorInfoIcon1;
		#endregion
	}
}
