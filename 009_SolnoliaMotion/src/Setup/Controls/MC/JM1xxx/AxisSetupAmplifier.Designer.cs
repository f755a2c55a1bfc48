namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    using Solnolia.Common;
    using Solnolia.Motion.Setup.Model.DataItems;
    using Solnolia.Motion.Setup.View.WinForms;
    using Solnolia.Motion.Setup.View.WinForms.ItemControls;
    using Solnolia.Motion.Setup.ViewModel;
    using System.ComponentModel;

    public class AxisSetupAmplifier : SetupPage
    {
        private System.ComponentModel.IContainer components = null;

        private ZenriLixGenericControl jetGenericControl2;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixGenericControl jetGenericControl10;
        private ZenriLixGenericControl jetGenericControl11;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl15;
        private ZenriLixGenericControl jetGenericControl3;

        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;

        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl1;

        public AxisSetupAmplifier()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DM040102";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(386, 198);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 200;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 10;
            this.zenriLixGenericControl3.TabStop = false;
            this.zenriLixGenericControl3.Tag = "DriveAmplifier.ActualHeatSinkTemperature";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 12004;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 12;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 10020;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 1;
            this.zenriLixLabel1.TabStop = false;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DM040107";
            this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(12, 38);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 160;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl3.TabIndex = 1;
            this.jetGenericControl3.UnitWidth = 50;
            this.jetGenericControl3.ValueWidth = 140;
            // 
            // jetGenericControl15
            // 
            this.jetGenericControl15.JetID = "DM040101";
            this.jetGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl15.Location = new System.Drawing.Point(386, 172);
            this.jetGenericControl15.Name = "jetGenericControl15";
            this.jetGenericControl15.NameWidth = 200;
            this.jetGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl15.TabIndex = 9;
            this.jetGenericControl15.TabStop = false;
            this.jetGenericControl15.Tag = "DriveAmplifier.ActualHeatSinkTemperature";
            this.jetGenericControl15.UnitWidth = 50;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DM040106";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(386, 118);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 200;
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl12.TabIndex = 7;
            this.jetGenericControl12.Tag = "DR228";
            this.jetGenericControl12.UnitWidth = 50;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "DM040105";
            this.jetGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl11.Location = new System.Drawing.Point(386, 90);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.NameWidth = 200;
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl11.TabIndex = 6;
            this.jetGenericControl11.Tag = "DR508";
            this.jetGenericControl11.UnitWidth = 50;
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DM040110";
            this.jetGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl10.Location = new System.Drawing.Point(12, 96);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.NameWidth = 160;
            this.jetGenericControl10.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl10.TabIndex = 3;
            this.jetGenericControl10.Tag = "Drive.FanAutoModeEnabled";
            this.jetGenericControl10.UnitWidth = 50;
            this.jetGenericControl10.ValueWidth = 140;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DM040108";
            this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(12, 66);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 160;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl9.TabIndex = 2;
            this.jetGenericControl9.Tag = "Drive.DisplaySetupModeEnabled";
            this.jetGenericControl9.UnitWidth = 50;
            this.jetGenericControl9.ValueWidth = 140;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DM040104";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(386, 64);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 200;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 5;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "DriveAmplifier.RatedCurrent";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "DM040109";
            this.jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(386, 146);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 200;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 8;
            this.jetGenericControl4.TabStop = false;
            this.jetGenericControl4.Tag = "DriveAmplifier.RatedVoltage";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DM040103";
            this.jetGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 200;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl2.TabIndex = 4;
            this.jetGenericControl2.Tag = "DriveAmplifier.DCLinkVoltageMin";
            this.jetGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM040111";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(386, 224);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 200;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 13;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "DriveAmplifier.I2tValue";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // AxisSetupAmplifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl15);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.jetGenericControl10);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl2);
            this.Name = "AxisSetupAmplifier";
            this.Size = new System.Drawing.Size(747, 410);
            this.ResumeLayout(false);

        }
    }
}
