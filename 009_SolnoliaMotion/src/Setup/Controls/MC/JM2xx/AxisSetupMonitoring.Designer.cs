namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    partial class AxisSetupMonitoring
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.jetGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl16 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl17 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl18 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl19 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl20 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl21 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "DR544";
            this.jetGenericControl1.Location = new System.Drawing.Point(4, 4);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl1.TabIndex = 0;
            this.jetGenericControl1.Tag = "DriveAmplifier.DCLinkVoltageMax";
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DR545";
            this.jetGenericControl2.Location = new System.Drawing.Point(4, 31);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl2.TabIndex = 1;
            this.jetGenericControl2.Tag = "DriveAmplifier.DCLinkVoltageMin";
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "MC013503";
            this.jetGenericControl3.Location = new System.Drawing.Point(4, 58);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl3.TabIndex = 2;
            this.jetGenericControl3.Tag = "IAxisMonitoring.TrackingErrorLimit";
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "DR542";
            this.jetGenericControl4.Location = new System.Drawing.Point(4, 85);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 3;
            this.jetGenericControl4.Tag = "DriveControlPosition.TrackingErrorWindowTime";
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "MC013502";
            this.jetGenericControl5.Location = new System.Drawing.Point(4, 112);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 4;
            this.jetGenericControl5.Tag = "IAxisMonitoring.SWLimitSwitchNeg";
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "MC013501";
            this.jetGenericControl6.Location = new System.Drawing.Point(4, 139);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl6.TabIndex = 5;
            this.jetGenericControl6.Tag = "IAxisMonitoring.SWLimitSwitchPos";
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR540.6";
            this.jetGenericControl7.Location = new System.Drawing.Point(4, 166);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl7.TabIndex = 6;
            this.jetGenericControl7.Tag = "IAxisMonitoring.SWLimitSwitchEnabled";
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR540.7";
            this.jetGenericControl8.Location = new System.Drawing.Point(4, 193);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 7;
            this.jetGenericControl8.Tag = "IAxisMonitoring.HWLimitSwitchEnabled";
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DR540.4";
            this.jetGenericControl9.Location = new System.Drawing.Point(4, 220);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 8;
            this.jetGenericControl9.Tag = "DriveMotor.MotorAndCableTestEnabled";
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DR540.3";
            this.jetGenericControl10.Location = new System.Drawing.Point(4, 247);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl10.TabIndex = 9;
            this.jetGenericControl10.Tag = "DriveAmplifier.PhaseMonitoringEnabled";
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "DR546";
            this.jetGenericControl11.Location = new System.Drawing.Point(4, 274);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl11.TabIndex = 10;
            this.jetGenericControl11.Tag = "DriveAmplifier.BlockingTrippingTime";
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR549";
            this.jetGenericControl12.Location = new System.Drawing.Point(4, 301);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl12.TabIndex = 11;
            this.jetGenericControl12.Tag = "DR549";
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR560";
            this.jetGenericControl13.Location = new System.Drawing.Point(376, 4);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl13.TabIndex = 12;
            this.jetGenericControl13.Tag = "DriveAmplifier.ActualDCLinkVoltage";
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "MC019209";
            this.jetGenericControl14.Location = new System.Drawing.Point(376, 31);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl14.TabIndex = 13;
            this.jetGenericControl14.Tag = "IAxisMonitoring.ActualTrackingError";
            // 
            // jetGenericControl15
            // 
            this.jetGenericControl15.JetID = "MC019208";
            this.jetGenericControl15.Location = new System.Drawing.Point(376, 58);
            this.jetGenericControl15.Name = "jetGenericControl15";
            this.jetGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl15.TabIndex = 14;
            this.jetGenericControl15.Tag = "IAxis.ActualPosition";
            // 
            // jetGenericControl16
            // 
            this.jetGenericControl16.JetID = "DR600";
            this.jetGenericControl16.Location = new System.Drawing.Point(376, 220);
            this.jetGenericControl16.Name = "jetGenericControl16";
            this.jetGenericControl16.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl16.TabIndex = 15;
            this.jetGenericControl16.Tag = "DR600";
            // 
            // jetGenericControl17
            // 
            this.jetGenericControl17.JetID = "DR601";
            this.jetGenericControl17.Location = new System.Drawing.Point(376, 246);
            this.jetGenericControl17.Name = "jetGenericControl17";
            this.jetGenericControl17.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl17.TabIndex = 16;
            this.jetGenericControl17.Tag = "DR601";
            // 
            // jetGenericControl18
            // 
            this.jetGenericControl18.JetID = "DR602";
            this.jetGenericControl18.Location = new System.Drawing.Point(376, 274);
            this.jetGenericControl18.Name = "jetGenericControl18";
            this.jetGenericControl18.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl18.TabIndex = 17;
            this.jetGenericControl18.Tag = "DR602";
            // 
            // jetGenericControl19
            // 
            this.jetGenericControl19.JetID = "DR603";
            this.jetGenericControl19.Location = new System.Drawing.Point(376, 301);
            this.jetGenericControl19.Name = "jetGenericControl19";
            this.jetGenericControl19.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl19.TabIndex = 18;
            this.jetGenericControl19.Tag = "DR603";
            // 
            // jetGenericControl20
            // 
            this.jetGenericControl20.JetID = "DR604";
            this.jetGenericControl20.Location = new System.Drawing.Point(376, 328);
            this.jetGenericControl20.Name = "jetGenericControl20";
            this.jetGenericControl20.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl20.TabIndex = 19;
            this.jetGenericControl20.Tag = "DR604";
            // 
            // jetGenericControl21
            // 
            this.jetGenericControl21.JetID = "DR605";
            this.jetGenericControl21.Location = new System.Drawing.Point(376, 355);
            this.jetGenericControl21.Name = "jetGenericControl21";
            this.jetGenericControl21.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl21.TabIndex = 20;
            this.jetGenericControl21.Tag = "DR605";
            // 
            // AxisSetupMonitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetGenericControl21);
            this.Controls.Add(this.jetGenericControl20);
            this.Controls.Add(this.jetGenericControl19);
            this.Controls.Add(this.jetGenericControl18);
            this.Controls.Add(this.jetGenericControl17);
            this.Controls.Add(this.jetGenericControl16);
            this.Controls.Add(this.jetGenericControl15);
            this.Controls.Add(this.jetGenericControl14);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.jetGenericControl10);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "AxisSetupMonitoring";
            this.Size = new System.Drawing.Size(738, 386);
            this.ResumeLayout(false);

        }

        #endregion

        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl2;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl4;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl5;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl6;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl7;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl8;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl9;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl10;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl11;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl12;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl13;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl14;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl15;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl16;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl17;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl18;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl19;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl20;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl21;
    }
}
