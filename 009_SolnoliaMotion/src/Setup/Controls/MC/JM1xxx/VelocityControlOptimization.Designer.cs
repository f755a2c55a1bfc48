namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class VelocityControlOptimization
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
            this.btnStartOptimization = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // btnStartOptimization
            // 
            this.btnStartOptimization.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStartOptimization.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStartOptimization.IgnoreCommandName = false;
            this.btnStartOptimization.Image = null;
            this.btnStartOptimization.JetID = "DMStartMechanicIdentification";
            this.btnStartOptimization.Location = new System.Drawing.Point(568, 76);
            this.btnStartOptimization.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStartOptimization.Name = "btnStartOptimization";
            this.btnStartOptimization.Size = new System.Drawing.Size(156, 22);
            this.btnStartOptimization.TabIndex = 2;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 100010;
            this.zenriLixLabel4.Location = new System.Drawing.Point(0, 0);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(724, 16);
            this.zenriLixLabel4.TabIndex = 9;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "VIRT.DevMgr.CmdParam.Stiffness";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(0, 26);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 200;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 12;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "VIRT.DevMgr.CmdParam.SpeedLimit";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(0, 52);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 200;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 11;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "VIRT.DevMgr.CmdParam.TorqueLimit";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(0, 78);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 200;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 10;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // VelocityControlOptimization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.btnStartOptimization);
            this.Name = "VelocityControlOptimization";
            this.Size = new System.Drawing.Size(728, 104);
            this.ResumeLayout(false);

        }

        #endregion

        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStartOptimization;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel4;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl4;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl5;
    }
}
