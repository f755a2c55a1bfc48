/*
 * Builds a fixed brake setup page with two captioned columns: four item controls on the left and
 * one on the right, each given a JetID, with four of the five tagged with a DriveMotor member.
 */
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx {
    public class AxisSetupBrake : SetupPage {
        private System.ComponentModel.IContainer components;
        private ZenriLixGenericControl jetGenericControl1;
        private ZenriLixGenericControl jetGenericControl2;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl1;

        public AxisSetupBrake() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets every property while layout is suspended and only then adds the controls, so layout
        /// runs once; ResumeLayout(false) does not force an immediate layout pass.
        /// </summary>
        private void InitializeComponent() {
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DR547";
            this.zenriLixGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 130);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 30);
            this.zenriLixGenericControl1.TabIndex = 5;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 12004;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 6;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel1.DefaultText = "Bremse";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 7235;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 1;
            this.zenriLixLabel1.TabStop = false;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR575";
            this.jetGenericControl8.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 200;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 7;
            this.jetGenericControl8.TabStop = false;
            this.jetGenericControl8.Tag = "DriveMotor.BrakeApplied";
            this.jetGenericControl8.UnitWidth = 0;
            this.jetGenericControl8.ValueWidth = 150;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DR548";
            this.jetGenericControl3.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(12, 94);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 180;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 30);
            this.jetGenericControl3.TabIndex = 4;
            this.jetGenericControl3.Tag = "DriveMotor.BrakeApplyDelay";
            this.jetGenericControl3.UnitWidth = 50;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DR574.0";
            this.jetGenericControl2.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(12, 64);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 180;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl2.TabIndex = 3;
            this.jetGenericControl2.Tag = "DriveMotor.BrakeCommand";
            this.jetGenericControl2.UnitWidth = 50;
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "DR540.0";
            this.jetGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new System.Drawing.Point(12, 38);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 180;
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl1.TabIndex = 2;
            this.jetGenericControl1.Tag = "DriveMotor.BrakeMode";
            this.jetGenericControl1.UnitWidth = 50;
            // 
            // AxisSetupBrake
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "AxisSetupBrake";
            this.Size = new System.Drawing.Size(747, 173);
            this.ResumeLayout(false);
        }
    }
}
