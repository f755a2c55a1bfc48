using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    partial class AxisSetupDrive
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
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.roundRectangle1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle6 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.picFeedback = new System.Windows.Forms.PictureBox();
            this.picControl = new System.Windows.Forms.PictureBox();
            this.picAmplifier = new System.Windows.Forms.PictureBox();
            this.picMotor = new System.Windows.Forms.PictureBox();
            this.picBrake = new System.Windows.Forms.PictureBox();
            this.picIO = new System.Windows.Forms.PictureBox();
            this.linkFeedback = new System.Windows.Forms.LinkLabel();
            this.linkControl = new System.Windows.Forms.LinkLabel();
            this.linkAmplifier = new System.Windows.Forms.LinkLabel();
            this.linkMotor = new System.Windows.Forms.LinkLabel();
            this.linkBrake = new System.Windows.Forms.LinkLabel();
            this.linkIO = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picFeedback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAmplifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIO)).BeginInit();
            this.SuspendLayout();
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.zenriLixLabel5.DefaultText = "Bremse";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
            this.zenriLixLabel5.LabelNo = 10080;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(312, 20);
            this.zenriLixLabel5.TabIndex = 19;
            this.zenriLixLabel5.TabStop = false;
            // 
            // roundRectangle1
            // 
            this.roundRectangle1.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle1.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle1.Location = new System.Drawing.Point(384, 53);
            this.roundRectangle1.Name = "roundRectangle1";
            this.roundRectangle1.Radius = 30;
            this.roundRectangle1.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle1.TabIndex = 10;
            this.roundRectangle1.TabStop = false;
            // 
            // roundRectangle2
            // 
            this.roundRectangle2.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle2.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle2.Location = new System.Drawing.Point(384, 258);
            this.roundRectangle2.Name = "roundRectangle2";
            this.roundRectangle2.Radius = 30;
            this.roundRectangle2.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle2.TabIndex = 14;
            this.roundRectangle2.TabStop = false;
            // 
            // roundRectangle3
            // 
            this.roundRectangle3.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle3.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle3.Location = new System.Drawing.Point(12, 53);
            this.roundRectangle3.Name = "roundRectangle3";
            this.roundRectangle3.Radius = 30;
            this.roundRectangle3.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle3.TabIndex = 15;
            this.roundRectangle3.TabStop = false;
            // 
            // roundRectangle4
            // 
            this.roundRectangle4.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle4.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle4.Location = new System.Drawing.Point(12, 156);
            this.roundRectangle4.Name = "roundRectangle4";
            this.roundRectangle4.Radius = 30;
            this.roundRectangle4.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle4.TabIndex = 20;
            this.roundRectangle4.TabStop = false;
            // 
            // roundRectangle5
            // 
            this.roundRectangle5.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle5.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle5.Location = new System.Drawing.Point(12, 258);
            this.roundRectangle5.Name = "roundRectangle5";
            this.roundRectangle5.Radius = 30;
            this.roundRectangle5.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle5.TabIndex = 24;
            this.roundRectangle5.TabStop = false;
            // 
            // roundRectangle6
            // 
            this.roundRectangle6.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle6.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle6.Location = new System.Drawing.Point(384, 156);
            this.roundRectangle6.Name = "roundRectangle6";
            this.roundRectangle6.Radius = 30;
            this.roundRectangle6.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle6.TabIndex = 25;
            this.roundRectangle6.TabStop = false;
            // 
            // picFeedback
            // 
            this.picFeedback.Location = new System.Drawing.Point(395, 61);
            this.picFeedback.Name = "picFeedback";
            this.picFeedback.Size = new System.Drawing.Size(24, 24);
            this.picFeedback.TabIndex = 29;
            this.picFeedback.TabStop = false;
            this.picFeedback.Visible = false;
            // 
            // picControl
            // 
            this.picControl.Location = new System.Drawing.Point(395, 266);
            this.picControl.Name = "picControl";
            this.picControl.Size = new System.Drawing.Size(24, 24);
            this.picControl.TabIndex = 30;
            this.picControl.TabStop = false;
            this.picControl.Visible = false;
            // 
            // picAmplifier
            // 
            this.picAmplifier.Location = new System.Drawing.Point(23, 61);
            this.picAmplifier.Name = "picAmplifier";
            this.picAmplifier.Size = new System.Drawing.Size(24, 24);
            this.picAmplifier.TabIndex = 31;
            this.picAmplifier.TabStop = false;
            this.picAmplifier.Visible = false;
            // 
            // picMotor
            // 
            this.picMotor.Image = global::Solnolia.Motion.Properties.Resources.Motor;
            this.picMotor.Location = new System.Drawing.Point(26, 163);
            this.picMotor.Name = "picMotor";
            this.picMotor.Size = new System.Drawing.Size(24, 24);
            this.picMotor.TabIndex = 32;
            this.picMotor.TabStop = false;
            this.picMotor.Visible = false;
            // 
            // picBrake
            // 
            this.picBrake.Location = new System.Drawing.Point(26, 266);
            this.picBrake.Name = "picBrake";
            this.picBrake.Size = new System.Drawing.Size(24, 24);
            this.picBrake.TabIndex = 33;
            this.picBrake.TabStop = false;
            this.picBrake.Visible = false;
            // 
            // picIO
            // 
            this.picIO.Location = new System.Drawing.Point(398, 164);
            this.picIO.Name = "picIO";
            this.picIO.Size = new System.Drawing.Size(24, 24);
            this.picIO.TabIndex = 34;
            this.picIO.TabStop = false;
            this.picIO.Visible = false;
            // 
            // linkFeedback
            // 
            this.linkFeedback.AutoSize = true;
            this.linkFeedback.BackColor = System.Drawing.Color.SteelBlue;
            this.linkFeedback.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkFeedback.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkFeedback.Location = new System.Drawing.Point(395, 65);
            this.linkFeedback.Name = "linkFeedback";
            this.linkFeedback.Size = new System.Drawing.Size(94, 16);
            this.linkFeedback.TabIndex = 2;
            this.linkFeedback.TabStop = true;
            this.linkFeedback.Tag = "\\Motion Setup\\Drive\\Feedback";
            this.linkFeedback.Text = "<Feedback>";
            this.linkFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkControl
            // 
            this.linkControl.AutoSize = true;
            this.linkControl.BackColor = System.Drawing.Color.SteelBlue;
            this.linkControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkControl.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkControl.Location = new System.Drawing.Point(395, 271);
            this.linkControl.Name = "linkControl";
            this.linkControl.Size = new System.Drawing.Size(73, 16);
            this.linkControl.TabIndex = 6;
            this.linkControl.TabStop = true;
            this.linkControl.Tag = "\\Motion Setup\\Drive\\Control";
            this.linkControl.Text = "<Control>";
            this.linkControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkAmplifier
            // 
            this.linkAmplifier.AutoSize = true;
            this.linkAmplifier.BackColor = System.Drawing.Color.SteelBlue;
            this.linkAmplifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkAmplifier.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkAmplifier.Location = new System.Drawing.Point(23, 65);
            this.linkAmplifier.Name = "linkAmplifier";
            this.linkAmplifier.Size = new System.Drawing.Size(85, 16);
            this.linkAmplifier.TabIndex = 1;
            this.linkAmplifier.TabStop = true;
            this.linkAmplifier.Tag = "\\Motion Setup\\Drive\\Amplifier";
            this.linkAmplifier.Text = "<Amplifier>";
            this.linkAmplifier.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkMotor
            // 
            this.linkMotor.AutoSize = true;
            this.linkMotor.BackColor = System.Drawing.Color.SteelBlue;
            this.linkMotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkMotor.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkMotor.Location = new System.Drawing.Point(27, 168);
            this.linkMotor.Name = "linkMotor";
            this.linkMotor.Size = new System.Drawing.Size(63, 16);
            this.linkMotor.TabIndex = 3;
            this.linkMotor.TabStop = true;
            this.linkMotor.Tag = "\\Motion Setup\\Drive\\Motor";
            this.linkMotor.Text = "<Motor>";
            this.linkMotor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkBrake
            // 
            this.linkBrake.AutoSize = true;
            this.linkBrake.BackColor = System.Drawing.Color.SteelBlue;
            this.linkBrake.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkBrake.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkBrake.Location = new System.Drawing.Point(27, 271);
            this.linkBrake.Name = "linkBrake";
            this.linkBrake.Size = new System.Drawing.Size(65, 16);
            this.linkBrake.TabIndex = 5;
            this.linkBrake.TabStop = true;
            this.linkBrake.Tag = "\\Motion Setup\\Drive\\Brake";
            this.linkBrake.Text = "<Brake>";
            this.linkBrake.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkIO
            // 
            this.linkIO.AutoSize = true;
            this.linkIO.BackColor = System.Drawing.Color.SteelBlue;
            this.linkIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkIO.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkIO.Location = new System.Drawing.Point(399, 168);
            this.linkIO.Name = "linkIO";
            this.linkIO.Size = new System.Drawing.Size(39, 16);
            this.linkIO.TabIndex = 4;
            this.linkIO.TabStop = true;
            this.linkIO.Tag = "\\Motion Setup\\Drive\\IO";
            this.linkIO.Text = "<IO>";
            this.linkIO.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // AxisSetupDrive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkIO);
            this.Controls.Add(this.linkBrake);
            this.Controls.Add(this.linkMotor);
            this.Controls.Add(this.linkAmplifier);
            this.Controls.Add(this.linkControl);
            this.Controls.Add(this.linkFeedback);
            this.Controls.Add(this.picIO);
            this.Controls.Add(this.picBrake);
            this.Controls.Add(this.picMotor);
            this.Controls.Add(this.picAmplifier);
            this.Controls.Add(this.picControl);
            this.Controls.Add(this.picFeedback);
            this.Controls.Add(this.roundRectangle4);
            this.Controls.Add(this.roundRectangle5);
            this.Controls.Add(this.roundRectangle6);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.roundRectangle1);
            this.Controls.Add(this.roundRectangle2);
            this.Controls.Add(this.roundRectangle3);
            this.Name = "AxisSetupDrive";
            this.Size = new System.Drawing.Size(655, 315);
            ((System.ComponentModel.ISupportInitialize)(this.picFeedback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAmplifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZenriLixLabel zenriLixLabel5;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle3;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle4;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle5;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle6;
        private System.Windows.Forms.PictureBox picFeedback;
        private System.Windows.Forms.PictureBox picControl;
        private System.Windows.Forms.PictureBox picAmplifier;
        private System.Windows.Forms.PictureBox picMotor;
        private System.Windows.Forms.PictureBox picBrake;
        private System.Windows.Forms.PictureBox picIO;
        private System.Windows.Forms.LinkLabel linkFeedback;
        private System.Windows.Forms.LinkLabel linkControl;
        private System.Windows.Forms.LinkLabel linkAmplifier;
        private System.Windows.Forms.LinkLabel linkMotor;
        private System.Windows.Forms.LinkLabel linkBrake;
        private System.Windows.Forms.LinkLabel linkIO;
    }
}
