using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupCommutation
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
            zenriLixLabel1 = new ZenriLixLabel();
            jetAxisCommOffset1 = new JetAxisCommOffset();
            jetGenericControl5 = new ZenriLixGenericControl();
            jetGenericControl4 = new ZenriLixGenericControl();
            jetGenericControl3 = new ZenriLixGenericControl();
            zenriLixLabel2 = new ZenriLixLabel();
            zenriLixLabel3 = new ZenriLixLabel();
            btnStart = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            SuspendLayout();
            // 
            // zenriLixLabel1
            // 
            zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel1.DefaultText = "";
            zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel1.LabelNo = 8502;
            zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            zenriLixLabel1.Name = "zenriLixLabel1";
            zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel1.TabIndex = 76;
            // 
            // jetAxisCommOffset1
            // 
            jetAxisCommOffset1.AxCategory = AxisCategory.MC_JM1xxx;
            jetAxisCommOffset1.Location = new System.Drawing.Point(12, 38);
            jetAxisCommOffset1.Name = "jetAxisCommOffset1";
            jetAxisCommOffset1.Size = new System.Drawing.Size(350, 226);
            jetAxisCommOffset1.TabIndex = 8;
            // 
            // jetGenericControl5
            // 
            jetGenericControl5.JetID = "DM040301";
            jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            jetGenericControl5.Location = new System.Drawing.Point(386, 64);
            jetGenericControl5.Name = "jetGenericControl5";
            jetGenericControl5.NameWidth = 180;
            jetGenericControl5.Size = new System.Drawing.Size(350, 22);
            jetGenericControl5.TabIndex = 3;
            jetGenericControl5.TabStop = false;
            jetGenericControl5.Tag = "DriveMotor.CommutationOffset";
            jetGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl4
            // 
            jetGenericControl4.JetID = "DM040307";
            jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            jetGenericControl4.Location = new System.Drawing.Point(386, 242);
            jetGenericControl4.Name = "jetGenericControl4";
            jetGenericControl4.NameWidth = 140;
            jetGenericControl4.Size = new System.Drawing.Size(250, 22);
            jetGenericControl4.TabIndex = 4;
            jetGenericControl4.Tag = "DR559";
            jetGenericControl4.UnitWidth = 10;
            // 
            // jetGenericControl3
            // 
            jetGenericControl3.JetID = "DM041114";
            jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            jetGenericControl3.Location = new System.Drawing.Point(386, 38);
            jetGenericControl3.Name = "jetGenericControl3";
            jetGenericControl3.NameWidth = 180;
            jetGenericControl3.Size = new System.Drawing.Size(350, 22);
            jetGenericControl3.TabIndex = 2;
            jetGenericControl3.TabStop = false;
            jetGenericControl3.Tag = "DriveMotor.ShaftPosition";
            jetGenericControl3.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel2.DefaultText = "";
            zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel2.LabelNo = 12004;
            zenriLixLabel2.Location = new System.Drawing.Point(386, 12);
            zenriLixLabel2.Name = "zenriLixLabel2";
            zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel2.TabIndex = 77;
            // 
            // zenriLixLabel3
            // 
            zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel3.DefaultText = "Messung Kommutierungs-Offset";
            zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel3.LabelNo = 8600;
            zenriLixLabel3.Location = new System.Drawing.Point(386, 220);
            zenriLixLabel3.Name = "zenriLixLabel3";
            zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel3.TabIndex = 78;
            // 
            // btnStart
            // 
            btnStart.AcceleratorKey = System.Windows.Forms.Keys.None;
            btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            btnStart.Image = null;
            btnStart.JetID = "DMStartCommutationOffsetMeasurement";
            btnStart.Location = new System.Drawing.Point(659, 242);
            btnStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(77, 22);
            btnStart.TabIndex = 5;
            // 
            // AxisSetupCommutation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnStart);
            Controls.Add(zenriLixLabel3);
            Controls.Add(zenriLixLabel2);
            Controls.Add(zenriLixLabel1);
            Controls.Add(jetAxisCommOffset1);
            Controls.Add(jetGenericControl5);
            Controls.Add(jetGenericControl4);
            Controls.Add(jetGenericControl3);
            Name = "AxisSetupCommutation";
            Size = new System.Drawing.Size(747, 280);
            ResumeLayout(false);
        }

        #endregion

        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl5;
        private JetAxisCommOffset jetAxisCommOffset1;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel3;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStart;
    }
}
