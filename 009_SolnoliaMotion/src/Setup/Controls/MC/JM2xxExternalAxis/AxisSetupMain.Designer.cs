namespace Solnolia.Motion.Setup.Controls.MC.JM2xxExternalAxis
{
    partial class AxisSetupMain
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
            this.boxStatus = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.boxMechanism = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.picMechanism = new System.Windows.Forms.PictureBox();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.linkMechanism = new System.Windows.Forms.LinkLabel();
            this.linkStatus = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picMechanism)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // boxStatus
            // 
            this.boxStatus.BackColor = System.Drawing.SystemColors.Control;
            this.boxStatus.FillColor = System.Drawing.Color.SteelBlue;
            this.boxStatus.Location = new System.Drawing.Point(12, 149);
            this.boxStatus.Name = "boxStatus";
            this.boxStatus.Radius = 30;
            this.boxStatus.Size = new System.Drawing.Size(250, 40);
            this.boxStatus.TabIndex = 42;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.zenriLixLabel5.DefaultText = "Motion Setup";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixLabel5.TabIndex = 38;
            this.zenriLixLabel5.TabStop = false;
            // 
            // boxMechanism
            // 
            this.boxMechanism.BackColor = System.Drawing.SystemColors.Control;
            this.boxMechanism.FillColor = System.Drawing.Color.SteelBlue;
            this.boxMechanism.Location = new System.Drawing.Point(12, 53);
            this.boxMechanism.Name = "boxMechanism";
            this.boxMechanism.Radius = 30;
            this.boxMechanism.Size = new System.Drawing.Size(250, 40);
            this.boxMechanism.TabIndex = 34;
            // 
            // picMechanism
            // 
            this.picMechanism.Location = new System.Drawing.Point(23, 60);
            this.picMechanism.Name = "picMechanism";
            this.picMechanism.Size = new System.Drawing.Size(24, 24);
            this.picMechanism.TabIndex = 47;
            this.picMechanism.TabStop = false;
            this.picMechanism.Visible = false;
            // 
            // picStatus
            // 
            this.picStatus.Location = new System.Drawing.Point(26, 157);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(24, 24);
            this.picStatus.TabIndex = 49;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            // 
            // linkMechanism
            // 
            this.linkMechanism.AutoSize = true;
            this.linkMechanism.BackColor = System.Drawing.Color.SteelBlue;
            this.linkMechanism.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkMechanism.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkMechanism.Location = new System.Drawing.Point(20, 64);
            this.linkMechanism.Name = "linkMechanism";
            this.linkMechanism.Size = new System.Drawing.Size(102, 16);
            this.linkMechanism.TabIndex = 50;
            this.linkMechanism.TabStop = true;
            this.linkMechanism.Tag = "\\Motion Setup\\Mechanism";
            this.linkMechanism.Text = "<Mechanism>";
            this.linkMechanism.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkStatus
            // 
            this.linkStatus.AutoSize = true;
            this.linkStatus.BackColor = System.Drawing.Color.SteelBlue;
            this.linkStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkStatus.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkStatus.Location = new System.Drawing.Point(23, 161);
            this.linkStatus.Name = "linkStatus";
            this.linkStatus.Size = new System.Drawing.Size(67, 16);
            this.linkStatus.TabIndex = 53;
            this.linkStatus.TabStop = true;
            this.linkStatus.Tag = "\\Motion Setup\\Status";
            this.linkStatus.Text = "<Status>";
            this.linkStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // AxisSetupMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkStatus);
            this.Controls.Add(this.linkMechanism);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.picMechanism);
            this.Controls.Add(this.boxStatus);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.boxMechanism);
            this.Name = "AxisSetupMain";
            this.Size = new System.Drawing.Size(649, 215);
            ((System.ComponentModel.ISupportInitialize)(this.picMechanism)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxStatus;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel5;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxMechanism;
        private System.Windows.Forms.PictureBox picMechanism;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.LinkLabel linkMechanism;
        private System.Windows.Forms.LinkLabel linkStatus;
    }
}
