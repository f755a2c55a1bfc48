/*
 * Builds a fixed two-column setup page. The left column shows DM041202 and DM041203, each above
 * its sub-items .0 to .3. The right column has command buttons, most in start and cancel pairs,
 * under their headings. InitializeComponent creates each control, sets its JetID and position
 * while layout is suspended, adds it to Controls and then resumes layout. The constructor in the
 * other part calls it once.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Setuppage for motor commands
    /// </summary>
    partial class AxisSetupDriveCommands : SetupPage
    {
        #region  Fields *********************************************************
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion ***************************************************************



        #region  Windows Form Designer generated code ***************************
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Neither part of the class assigns components, so it stays null and only base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths; the child controls sit in Controls, so base Control disposal
            // frees them.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new JetCommandButton();
            this.btnCancel = new JetCommandButton();
            this.btnControlOptimization = new JetCommandButton();
            this.jetCommandButton1 = new JetCommandButton();
            this.jetCommandButton2 = new JetCommandButton();
            this.jetCommandButton3 = new JetCommandButton();
            this.jetCommandButton4 = new JetCommandButton();
            this.jetCommandButton7 = new JetCommandButton();
            this.zenriLixLabel7 = new ZenriLixLabel();
            this.zenriLixGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new ZenriLixGenericControl();
            this.zenriLixLabel6 = new ZenriLixLabel();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStart.IgnoreCommandName = false;
            this.btnStart.Image = null;
            this.btnStart.JetID = "DMStartCommutationOffsetMeasurement";
            this.btnStart.Location = new System.Drawing.Point(386, 62);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(77, 22);
            this.btnStart.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnCancel.IgnoreCommandName = false;
            this.btnCancel.Image = null;
            this.btnCancel.JetID = "DMCancelCommutationOffsetMeasurement";
            this.btnCancel.Location = new System.Drawing.Point(469, 62);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 22);
            this.btnCancel.TabIndex = 4;
            // 
            // btnControlOptimization
            // 
            this.btnControlOptimization.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnControlOptimization.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnControlOptimization.IgnoreCommandName = false;
            this.btnControlOptimization.Image = null;
            this.btnControlOptimization.JetID = "DMControlOptimization";
            this.btnControlOptimization.Location = new System.Drawing.Point(386, 142);
            this.btnControlOptimization.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnControlOptimization.Name = "btnControlOptimization";
            this.btnControlOptimization.Size = new System.Drawing.Size(77, 22);
            this.btnControlOptimization.TabIndex = 7;
            // 
            // jetCommandButton1
            // 
            this.jetCommandButton1.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.jetCommandButton1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.jetCommandButton1.IgnoreCommandName = false;
            this.jetCommandButton1.Image = null;
            this.jetCommandButton1.JetID = "DMStartMechanicIdentificationDebug";
            this.jetCommandButton1.Location = new System.Drawing.Point(386, 268);
            this.jetCommandButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.jetCommandButton1.Name = "jetCommandButton1";
            this.jetCommandButton1.Size = new System.Drawing.Size(77, 22);
            this.jetCommandButton1.TabIndex = 12;
            // 
            // jetCommandButton2
            // 
            this.jetCommandButton2.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.jetCommandButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.jetCommandButton2.IgnoreCommandName = false;
            this.jetCommandButton2.Image = null;
            this.jetCommandButton2.JetID = "DMCancelMechanicIdentification";
            this.jetCommandButton2.Location = new System.Drawing.Point(469, 268);
            this.jetCommandButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.jetCommandButton2.Name = "jetCommandButton2";
            this.jetCommandButton2.Size = new System.Drawing.Size(77, 22);
            this.jetCommandButton2.TabIndex = 13;
            // 
            // jetCommandButton3
            // 
            this.jetCommandButton3.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.jetCommandButton3.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.jetCommandButton3.IgnoreCommandName = false;
            this.jetCommandButton3.Image = null;
            this.jetCommandButton3.JetID = "DMStartElectricalIdentification";
            this.jetCommandButton3.Location = new System.Drawing.Point(386, 202);
            this.jetCommandButton3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.jetCommandButton3.Name = "jetCommandButton3";
            this.jetCommandButton3.Size = new System.Drawing.Size(77, 22);
            this.jetCommandButton3.TabIndex = 8;
            // 
            // jetCommandButton4
            // 
            this.jetCommandButton4.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.jetCommandButton4.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.jetCommandButton4.IgnoreCommandName = false;
            this.jetCommandButton4.Image = null;
            this.jetCommandButton4.JetID = "DMCancelElectricalIdentification";
            this.jetCommandButton4.Location = new System.Drawing.Point(469, 202);
            this.jetCommandButton4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.jetCommandButton4.Name = "jetCommandButton4";
            this.jetCommandButton4.Size = new System.Drawing.Size(77, 22);
            this.jetCommandButton4.TabIndex = 9;
            // 
            // jetCommandButton7
            // 
            this.jetCommandButton7.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.jetCommandButton7.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.jetCommandButton7.IgnoreCommandName = false;
            this.jetCommandButton7.Image = null;
            this.jetCommandButton7.JetID = "DMInitializeDevice";
            this.jetCommandButton7.Location = new System.Drawing.Point(386, 329);
            this.jetCommandButton7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.jetCommandButton7.Name = "jetCommandButton7";
            this.jetCommandButton7.Size = new System.Drawing.Size(77, 22);
            this.jetCommandButton7.TabIndex = 14;
            // 
            // zenriLixLabel7
            // 
            this.zenriLixLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel7.DefaultText = "*** Device: Init Data Set";
            this.zenriLixLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel7.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel7.LabelNo = -1;
            this.zenriLixLabel7.Location = new System.Drawing.Point(386, 305);
            this.zenriLixLabel7.Name = "zenriLixLabel7";
            this.zenriLixLabel7.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel7.TabIndex = 142;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "DM041203.2";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 320);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 330;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 137;
            this.zenriLixGenericControl12.UnitWidth = 0;
            this.zenriLixGenericControl12.ValueWidth = 20;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "DM041203.3";
            this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(12, 294);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 330;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl11.TabIndex = 136;
            this.zenriLixGenericControl11.UnitWidth = 0;
            this.zenriLixGenericControl11.ValueWidth = 20;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "DM041202.2";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(12, 142);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 330;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 135;
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 20;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "DM041202.3";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(12, 116);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 330;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 134;
            this.zenriLixGenericControl7.UnitWidth = 0;
            this.zenriLixGenericControl7.ValueWidth = 20;
            // 
            // zenriLixLabel6
            // 
            this.zenriLixLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel6.DefaultText = "*** Identifikation Elektrik";
            this.zenriLixLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel6.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel6.LabelNo = -1;
            this.zenriLixLabel6.Location = new System.Drawing.Point(386, 178);
            this.zenriLixLabel6.Name = "zenriLixLabel6";
            this.zenriLixLabel6.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel6.TabIndex = 131;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "*** Identifikation Mechanik";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(386, 242);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 128;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.BackColor = System.Drawing.SystemColors.Control;
            this.zenriLixGenericControl4.JetID = "DM040305";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(611, 116);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 25;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(125, 20);
            this.zenriLixGenericControl4.TabIndex = 6;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            this.zenriLixGenericControl4.ValueWidth = 50;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.BackColor = System.Drawing.SystemColors.Control;
            this.zenriLixGenericControl5.JetID = "DM040304";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 116);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 25;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(125, 20);
            this.zenriLixGenericControl5.TabIndex = 5;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 50;
            this.zenriLixGenericControl5.ValueWidth = 50;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DM040301";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 180;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl5.TabIndex = 124;
            this.jetGenericControl5.Tag = "DriveMotor.CommutationOffset";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "*** Optimierung Stromregler ";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = -1;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 94);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 116;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DM041202.1";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(12, 90);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 330;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 111;
            this.zenriLixGenericControl6.UnitWidth = 0;
            this.zenriLixGenericControl6.ValueWidth = 20;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "DM041202.0";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 330;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl9.TabIndex = 110;
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 20;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "DM041202";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 125;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(250, 20);
            this.zenriLixGenericControl10.TabIndex = 109;
            this.zenriLixGenericControl10.UnitWidth = 0;
            this.zenriLixGenericControl10.ValueWidth = 125;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "*** Drive: Finished Functions";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = -1;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 194);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 108;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "*** Messung Kommutierungsoffset";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 97;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DM041203.1";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 268);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 330;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 93;
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 20;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DM041203.0";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 242);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 330;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 92;
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 20;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM041203";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 216);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 125;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(250, 20);
            this.zenriLixGenericControl1.TabIndex = 91;
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 125;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "*** Drive: Active Functions";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 56;
            // 
            // AxisSetupDriveCommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetCommandButton7);
            this.Controls.Add(this.zenriLixLabel7);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.jetCommandButton3);
            this.Controls.Add(this.jetCommandButton4);
            this.Controls.Add(this.zenriLixLabel6);
            this.Controls.Add(this.jetCommandButton1);
            this.Controls.Add(this.jetCommandButton2);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.btnControlOptimization);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel3);
            this.Name = "AxisSetupDriveCommands";
            this.Size = new System.Drawing.Size(749, 367);
            this.ResumeLayout(false);

        }
        #endregion ***************************************************************



        #region  Fields *********************************************************
        private ZenriLixLabel zenriLixLabel3;
        /// <summary>
        /// Parent item DM041203; controls 2, 3, 12 and 11 show its sub-items .0, .1, .2 and .3.
        /// </summary>
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl9;
        /// <summary>
        /// Parent item DM041202; controls 9, 6, 8 and 7 show its sub-items .0, .1, .2 and .3.
        /// </summary>
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixLabel zenriLixLabel2;
        private JetCommandButton btnStart;
        private JetCommandButton btnCancel;
        /// <summary>
        /// Despite its prefix this is a ZenriLixGenericControl; it shows DM040301 above btnStart
        /// and btnCancel and carries a Tag path.
        /// </summary>
        private ZenriLixGenericControl jetGenericControl5;
        private JetCommandButton btnControlOptimization;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixLabel zenriLixLabel5;
        private JetCommandButton jetCommandButton1;
        private JetCommandButton jetCommandButton2;
        private JetCommandButton jetCommandButton3;
        private JetCommandButton jetCommandButton4;
        private ZenriLixLabel zenriLixLabel6;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl12;
        /// <summary>
        /// Sends DMInitializeDevice and has no cancel partner.
        /// </summary>
        private JetCommandButton jetCommandButton7;
        private ZenriLixLabel zenriLixLabel7;
        #endregion ***************************************************************
    }
}
