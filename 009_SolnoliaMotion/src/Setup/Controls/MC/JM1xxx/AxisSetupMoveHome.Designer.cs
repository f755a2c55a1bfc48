namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupMoveHome
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStartReferenceRun = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnSetReference = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl16 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.absoluteEncoderReferenceSettings1 = new Solnolia.Motion.Setup.Controls.MC.JM1xxx.AbsoluteEncoderReferenceSettings();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetSlopeState = new Solnolia.Motion.Setup.Controls.JetSlopeState();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.axisPanel1 = new Solnolia.Motion.Setup.Controls.JetAxisAnimation();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartReferenceRun
            // 
            this.btnStartReferenceRun.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStartReferenceRun.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStartReferenceRun.IgnoreCommandName = false;
            this.btnStartReferenceRun.Image = null;
            this.btnStartReferenceRun.JetID = "MCStartReferenceRun";
            this.btnStartReferenceRun.Location = new System.Drawing.Point(212, 350);
            this.btnStartReferenceRun.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStartReferenceRun.Name = "btnStartReferenceRun";
            this.btnStartReferenceRun.Size = new System.Drawing.Size(150, 20);
            this.btnStartReferenceRun.TabIndex = 10;
            // 
            // btnSetReference
            // 
            this.btnSetReference.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnSetReference.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnSetReference.IgnoreCommandName = false;
            this.btnSetReference.Image = null;
            this.btnSetReference.JetID = "MCSetReference";
            this.btnSetReference.Location = new System.Drawing.Point(12, 350);
            this.btnSetReference.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSetReference.Name = "btnSetReference";
            this.btnSetReference.Size = new System.Drawing.Size(150, 20);
            this.btnSetReference.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.zenriLixLabel4);
            this.panel1.Controls.Add(this.jetGenericControl1);
            this.panel1.Controls.Add(this.jetGenericControl2);
            this.panel1.Controls.Add(this.jetGenericControl3);
            this.panel1.Controls.Add(this.jetGenericControl16);
            this.panel1.Controls.Add(this.jetGenericControl6);
            this.panel1.Controls.Add(this.jetGenericControl15);
            this.panel1.Controls.Add(this.jetGenericControl7);
            this.panel1.Controls.Add(this.jetGenericControl14);
            this.panel1.Controls.Add(this.jetGenericControl8);
            this.panel1.Controls.Add(this.jetGenericControl9);
            this.panel1.Controls.Add(this.absoluteEncoderReferenceSettings1);
            this.panel1.Location = new System.Drawing.Point(386, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(383, 380);
            this.panel1.TabIndex = 11;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Einstellungen";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 80110;
            this.zenriLixLabel4.Location = new System.Drawing.Point(0, 0);
            this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 1;
            this.zenriLixLabel4.TabStop = false;
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "MC013403";
            this.jetGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new System.Drawing.Point(0, 26);
            this.jetGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 160;
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl1.TabIndex = 1;
            this.jetGenericControl1.Tag = "IAxisMoveHome.Direction";
            this.jetGenericControl1.UnitWidth = 0;
            this.jetGenericControl1.ValueWidth = 190;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "MC013402";
            this.jetGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(0, 52);
            this.jetGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 160;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl2.TabIndex = 2;
            this.jetGenericControl2.Tag = "IAxisMoveHome.SwitchConfig";
            this.jetGenericControl2.UnitWidth = 0;
            this.jetGenericControl2.ValueWidth = 190;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "MC013401";
            this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(0, 78);
            this.jetGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 160;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl3.TabIndex = 3;
            this.jetGenericControl3.Tag = "IAxisMoveHome.Mode";
            this.jetGenericControl3.UnitWidth = 0;
            this.jetGenericControl3.ValueWidth = 190;
            // 
            // jetGenericControl16
            // 
            this.jetGenericControl16.JetID = "MC013404";
            this.jetGenericControl16.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl16.Location = new System.Drawing.Point(0, 262);
            this.jetGenericControl16.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl16.Name = "jetGenericControl16";
            this.jetGenericControl16.NameWidth = 200;
            this.jetGenericControl16.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl16.TabIndex = 10;
            this.jetGenericControl16.Tag = "IAxisMoveHome.NormalPosition";
            this.jetGenericControl16.UnitWidth = 50;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "MC013408";
            this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(0, 104);
            this.jetGenericControl6.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 200;
            this.jetGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl6.TabIndex = 4;
            this.jetGenericControl6.Tag = "IAxisMoveHome.Acceleration";
            this.jetGenericControl6.UnitWidth = 50;
            // 
            // jetGenericControl15
            // 
            this.jetGenericControl15.JetID = "MC013405";
            this.jetGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl15.Location = new System.Drawing.Point(0, 236);
            this.jetGenericControl15.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl15.Name = "jetGenericControl15";
            this.jetGenericControl15.NameWidth = 200;
            this.jetGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl15.TabIndex = 9;
            this.jetGenericControl15.Tag = "IAxisMoveHome.ReferenceOffset";
            this.jetGenericControl15.UnitWidth = 50;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "MC013406";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(0, 130);
            this.jetGenericControl7.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 200;
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl7.TabIndex = 5;
            this.jetGenericControl7.Tag = "IAxisMoveHome.SpeedReferenceSearch";
            this.jetGenericControl7.UnitWidth = 50;
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "MC013410";
            this.jetGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl14.Location = new System.Drawing.Point(0, 208);
            this.jetGenericControl14.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.NameWidth = 200;
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl14.TabIndex = 8;
            this.jetGenericControl14.Tag = "IAxisMoveHome.MaxDistanceSwitchSearch";
            this.jetGenericControl14.UnitWidth = 50;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "MC013409";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(0, 156);
            this.jetGenericControl8.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 200;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 6;
            this.jetGenericControl8.Tag = "IAxisMoveHome.MaxDistanceReferenceSearch";
            this.jetGenericControl8.UnitWidth = 50;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "MC013407";
            this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(0, 182);
            this.jetGenericControl9.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 200;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 7;
            this.jetGenericControl9.Tag = "IAxisMoveHome.SpeedSwitchSearch";
            this.jetGenericControl9.UnitWidth = 50;
            // 
            // absoluteEncoderReferenceSettings1
            // 
            this.absoluteEncoderReferenceSettings1.Location = new System.Drawing.Point(0, 360);
            this.absoluteEncoderReferenceSettings1.Name = "absoluteEncoderReferenceSettings1";
            this.absoluteEncoderReferenceSettings1.Size = new System.Drawing.Size(356, 209);
            this.absoluteEncoderReferenceSettings1.TabIndex = 11;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC019006=0";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 194);
            this.zenriLixGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 330;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 4;
            this.zenriLixGenericControl4.TabStop = false;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 0;
            this.zenriLixGenericControl4.ValueWidth = 20;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC019006=4";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 306);
            this.zenriLixGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 330;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 8;
            this.zenriLixGenericControl3.TabStop = false;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 20;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC019006=3";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 278);
            this.zenriLixGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 330;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 7;
            this.zenriLixGenericControl2.TabStop = false;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 20;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC019006=2";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 250);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 330;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 6;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 20;
            // 
            // jetSlopeState
            // 
            this.jetSlopeState.BackColor = System.Drawing.SystemColors.Control;
            this.jetSlopeState.Location = new System.Drawing.Point(17, 44);
            this.jetSlopeState.Margin = new System.Windows.Forms.Padding(5);
            this.jetSlopeState.MotionObject = Solnolia.Motion.Setup.Controls.JetSlopeState.MotionObjectType.MCJM2xx;
            this.jetSlopeState.Name = "jetSlopeState";
            this.jetSlopeState.Size = new System.Drawing.Size(34, 14);
            this.jetSlopeState.TabIndex = 2;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 82223;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 0;
            this.zenriLixLabel1.TabStop = false;
            // 
            // axisPanel1
            // 
            this.axisPanel1.AxCategory = Solnolia.Motion.Setup.Controls.AxisCategory.MC_JM2xx;
            this.axisPanel1.Location = new System.Drawing.Point(12, 38);
            this.axisPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.axisPanel1.Mode = Solnolia.Motion.Setup.Controls.JetAxisAnimation.AnimationMode.Referencing;
            this.axisPanel1.Name = "axisPanel1";
            this.axisPanel1.Size = new System.Drawing.Size(350, 120);
            this.axisPanel1.SwitchesSupported = true;
            this.axisPanel1.TabIndex = 1;
            this.axisPanel1.TabStop = false;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "MC019006=1";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(12, 222);
            this.jetGenericControl5.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 330;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 5;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "";
            this.jetGenericControl5.UnitWidth = 0;
            this.jetGenericControl5.ValueWidth = 20;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "MC019208";
            this.jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(12, 168);
            this.jetGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 120;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 3;
            this.jetGenericControl4.TabStop = false;
            this.jetGenericControl4.Tag = "IAxis.ActualPosition";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // AxisSetupMoveHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.jetSlopeState);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.axisPanel1);
            this.Controls.Add(this.btnStartReferenceRun);
            this.Controls.Add(this.btnSetReference);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl4);
            this.Name = "AxisSetupMoveHome";
            this.Size = new System.Drawing.Size(790, 384);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnSetReference;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStartReferenceRun;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl2;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl4;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl5;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl6;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl7;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl8;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl9;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl14;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl15;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl16;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel1;
        private Solnolia.Motion.Setup.Controls.JetAxisAnimation axisPanel1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel4;
        private Solnolia.Motion.Setup.Controls.JetSlopeState jetSlopeState;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl2;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl4;
        private System.Windows.Forms.Panel panel1;
        private MC.JM1xxx.AbsoluteEncoderReferenceSettings absoluteEncoderReferenceSettings1;
    }
}
