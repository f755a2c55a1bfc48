namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    using Solnolia.Common;
    using Solnolia.Motion.Setup.Model.DataItems;
    using Solnolia.Motion.Setup.ViewModel;

    public class StartMechanicIdentificationDialog : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtSpeedLimit;
        private System.Windows.Forms.TextBox txtTorqueLimit;
        private System.Windows.Forms.Label lblSpeedLimit;
        private System.Windows.Forms.Label lblSpeedLimitUnit;
        private System.Windows.Forms.Label lblTorqueLimit;
        private System.Windows.Forms.Label lblTorqueLimitUnit;
        private System.Windows.Forms.Label lblStiffnessUnit;
        private System.Windows.Forms.Label lblStiffness;
        private System.Windows.Forms.TextBox txtStiffness;

        private readonly IJetDataItem<double> _paramSpeedLimit;
        private readonly IJetDataItem<double> _paramTorqueLimit;
        private readonly IJetDataItem<double> _paramStiffness;

        public StartMechanicIdentificationDialog(ICommandContext context)
        {
            this.InitializeComponent();

            this._paramSpeedLimit = (IJetDataItem<double>)context.GetDataItem(@"VIRT.DevMgr.CmdParam.SpeedLimit");
            this.lblSpeedLimit.Text = this._paramSpeedLimit.Name;
            this.lblSpeedLimitUnit.Text = this._paramSpeedLimit.Unit;
            this.txtSpeedLimit.Text = NumberUtilities.DoubleToString(this._paramSpeedLimit.Value);

            this._paramTorqueLimit = (IJetDataItem<double>)context.GetDataItem(@"VIRT.DevMgr.CmdParam.TorqueLimit");
            this.lblTorqueLimit.Text = this._paramTorqueLimit.Name;
            this.lblTorqueLimitUnit.Text = this._paramTorqueLimit.Unit;
            this.txtTorqueLimit.Text = NumberUtilities.DoubleToString(this._paramTorqueLimit.Value);

            this._paramStiffness = (IJetDataItem<double>)context.GetDataItem(@"VIRT.DevMgr.CmdParam.Stiffness");
            this.lblStiffness.Text = this._paramStiffness.Name;
            this.lblStiffnessUnit.Text = this._paramStiffness.Unit;
            this.txtStiffness.Text = NumberUtilities.DoubleToString(this._paramStiffness.Value);
        }

        private void Commit()
        {
            this._paramSpeedLimit.Value = NumberUtilities.ParseDouble(txtSpeedLimit.Text);
            this._paramTorqueLimit.Value = NumberUtilities.ParseDouble(txtTorqueLimit.Text);
            this._paramStiffness.Value = NumberUtilities.ParseDouble(txtStiffness.Text);
        }

        public static bool ShowDialog(System.Windows.Forms.IWin32Window owner, ICommandContext context)
        {
            StartMechanicIdentificationDialog control = new StartMechanicIdentificationDialog(context);
            System.Windows.Forms.DialogResult res = Solnolia.Motion.Setup.View.WinForms.CustomDialog.Instance
                .Show(owner, control, "Mechanical Identification", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button2);
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                control.Commit();
            }
            return res == System.Windows.Forms.DialogResult.OK;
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
            this.txtSpeedLimit = new System.Windows.Forms.TextBox();
            this.txtTorqueLimit = new System.Windows.Forms.TextBox();
            this.lblSpeedLimit = new System.Windows.Forms.Label();
            this.lblSpeedLimitUnit = new System.Windows.Forms.Label();
            this.lblTorqueLimit = new System.Windows.Forms.Label();
            this.lblTorqueLimitUnit = new System.Windows.Forms.Label();
            this.lblStiffnessUnit = new System.Windows.Forms.Label();
            this.lblStiffness = new System.Windows.Forms.Label();
            this.txtStiffness = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtSpeedLimit
            // 
            this.txtSpeedLimit.Location = new System.Drawing.Point(183, 57);
            this.txtSpeedLimit.Name = "txtSpeedLimit";
            this.txtSpeedLimit.Size = new System.Drawing.Size(100, 20);
            this.txtSpeedLimit.TabIndex = 131;
            // 
            // txtTorqueLimit
            // 
            this.txtTorqueLimit.Location = new System.Drawing.Point(183, 97);
            this.txtTorqueLimit.Name = "txtTorqueLimit";
            this.txtTorqueLimit.Size = new System.Drawing.Size(100, 20);
            this.txtTorqueLimit.TabIndex = 132;
            // 
            // lblSpeedLimit
            // 
            this.lblSpeedLimit.AutoSize = true;
            this.lblSpeedLimit.Location = new System.Drawing.Point(28, 60);
            this.lblSpeedLimit.Name = "lblSpeedLimit";
            this.lblSpeedLimit.Size = new System.Drawing.Size(65, 13);
            this.lblSpeedLimit.TabIndex = 133;
            this.lblSpeedLimit.Text = "Speed Limit:";
            // 
            // lblSpeedLimitUnit
            // 
            this.lblSpeedLimitUnit.AutoSize = true;
            this.lblSpeedLimitUnit.Location = new System.Drawing.Point(306, 60);
            this.lblSpeedLimitUnit.Name = "lblSpeedLimitUnit";
            this.lblSpeedLimitUnit.Size = new System.Drawing.Size(38, 13);
            this.lblSpeedLimitUnit.TabIndex = 134;
            this.lblSpeedLimitUnit.Text = "<Unit>";
            // 
            // lblTorqueLimit
            // 
            this.lblTorqueLimit.AutoSize = true;
            this.lblTorqueLimit.Location = new System.Drawing.Point(28, 100);
            this.lblTorqueLimit.Name = "lblTorqueLimit";
            this.lblTorqueLimit.Size = new System.Drawing.Size(68, 13);
            this.lblTorqueLimit.TabIndex = 135;
            this.lblTorqueLimit.Text = "Torque Limit:";
            // 
            // lblTorqueLimitUnit
            // 
            this.lblTorqueLimitUnit.AutoSize = true;
            this.lblTorqueLimitUnit.Location = new System.Drawing.Point(306, 103);
            this.lblTorqueLimitUnit.Name = "lblTorqueLimitUnit";
            this.lblTorqueLimitUnit.Size = new System.Drawing.Size(38, 13);
            this.lblTorqueLimitUnit.TabIndex = 136;
            this.lblTorqueLimitUnit.Text = "<Unit>";
            // 
            // lblStiffnessUnit
            // 
            this.lblStiffnessUnit.AutoSize = true;
            this.lblStiffnessUnit.Location = new System.Drawing.Point(306, 20);
            this.lblStiffnessUnit.Name = "lblStiffnessUnit";
            this.lblStiffnessUnit.Size = new System.Drawing.Size(38, 13);
            this.lblStiffnessUnit.TabIndex = 139;
            this.lblStiffnessUnit.Text = "<Unit>";
            // 
            // lblStiffness
            // 
            this.lblStiffness.AutoSize = true;
            this.lblStiffness.Location = new System.Drawing.Point(28, 20);
            this.lblStiffness.Name = "lblStiffness";
            this.lblStiffness.Size = new System.Drawing.Size(47, 13);
            this.lblStiffness.TabIndex = 138;
            this.lblStiffness.Text = "Stiffness";
            // 
            // txtStiffness
            // 
            this.txtStiffness.Location = new System.Drawing.Point(183, 17);
            this.txtStiffness.Name = "txtStiffness";
            this.txtStiffness.Size = new System.Drawing.Size(100, 20);
            this.txtStiffness.TabIndex = 137;
            // 
            // StartMechanicIdentificationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.lblStiffnessUnit);
            this.Controls.Add(this.lblStiffness);
            this.Controls.Add(this.txtStiffness);
            this.Controls.Add(this.lblTorqueLimitUnit);
            this.Controls.Add(this.lblTorqueLimit);
            this.Controls.Add(this.lblSpeedLimitUnit);
            this.Controls.Add(this.lblSpeedLimit);
            this.Controls.Add(this.txtTorqueLimit);
            this.Controls.Add(this.txtSpeedLimit);
            this.Name = "StartMechanicIdentificationDialog";
            this.Size = new System.Drawing.Size(374, 140);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
