namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    using Solnolia.Common;
    using Solnolia.Motion.Setup.Model.DataItems;
    using Solnolia.Motion.Setup.View.WinForms;
    using Solnolia.Motion.Setup.View.WinForms.ItemControls;
    using Solnolia.Motion.Setup.ViewModel;
    using System.ComponentModel;

    public class AxisSetupBrake : SetupPage
    {
        private System.ComponentModel.IContainer components = null;

        private ZenriLixGenericControl jetGenericControl1;
        private ZenriLixGenericControl jetGenericControl2;
        private ZenriLixGenericControl jetGenericControl3;

        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl1;

        private ZenriLixLabel zenriLixLabel2;
        private JetCommandButton btnBrakeApply;
        private JetCommandButton btnBrakeRelease;
        private ZenriLixLabel zenriLixLabel3;

        public AxisSetupBrake()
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
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.btnBrakeApply = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnBrakeRelease = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM040204";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 77);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 200;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 30);
            this.zenriLixGenericControl1.TabIndex = 2;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 30;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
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
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DM040203";
            this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(12, 38);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 200;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 30);
            this.jetGenericControl3.TabIndex = 1;
            this.jetGenericControl3.Tag = "DriveMotor.BrakeApplyDelay";
            this.jetGenericControl3.UnitWidth = 30;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DM040202";
            this.jetGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 180;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl2.TabIndex = 4;
            this.jetGenericControl2.TabStop = false;
            this.jetGenericControl2.Tag = "DriveMotor.BrakeCommand";
            this.jetGenericControl2.UnitWidth = 0;
            this.jetGenericControl2.ValueWidth = 170;
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "DM040201";
            this.jetGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new System.Drawing.Point(12, 117);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 200;
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl1.TabIndex = 3;
            this.jetGenericControl1.Tag = "DriveMotor.BrakeMode";
            this.jetGenericControl1.UnitWidth = 30;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 12004;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 17;
            this.zenriLixLabel2.TabStop = false;
            // 
            // btnBrakeApply
            // 
            this.btnBrakeApply.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnBrakeApply.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnBrakeApply.Image = null;
            this.btnBrakeApply.JetID = "DMBrakeApply";
            this.btnBrakeApply.Location = new System.Drawing.Point(136, 162);
            this.btnBrakeApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnBrakeApply.Name = "btnBrakeApply";
            this.btnBrakeApply.Size = new System.Drawing.Size(77, 22);
            this.btnBrakeApply.TabIndex = 20;
            // 
            // btnBrakeRelease
            // 
            this.btnBrakeRelease.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnBrakeRelease.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnBrakeRelease.Image = null;
            this.btnBrakeRelease.JetID = "DMBrakeRelease";
            this.btnBrakeRelease.Location = new System.Drawing.Point(241, 162);
            this.btnBrakeRelease.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnBrakeRelease.Name = "btnBrakeRelease";
            this.btnBrakeRelease.Size = new System.Drawing.Size(77, 22);
            this.btnBrakeRelease.TabIndex = 21;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.DefaultText = "";
            this.zenriLixLabel3.LabelNo = 7235;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 162);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(101, 20);
            this.zenriLixLabel3.TabIndex = 20;
            // 
            // AxisSetupBrake
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.btnBrakeRelease);
            this.Controls.Add(this.btnBrakeApply);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "AxisSetupBrake";
            this.Size = new System.Drawing.Size(747, 441);
            this.ResumeLayout(false);

        }
    }
}
