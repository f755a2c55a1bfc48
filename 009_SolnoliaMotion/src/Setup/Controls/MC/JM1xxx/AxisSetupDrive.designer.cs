using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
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
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.roundRectangle1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.picFeedback = new System.Windows.Forms.PictureBox();
            this.picControl = new System.Windows.Forms.PictureBox();
            this.picAmplifier = new System.Windows.Forms.PictureBox();
            this.picMotor = new System.Windows.Forms.PictureBox();
            this.linkDigitalInput = new System.Windows.Forms.LinkLabel();
            this.linkControl = new System.Windows.Forms.LinkLabel();
            this.linkAmplifier = new System.Windows.Forms.LinkLabel();
            this.linkMotor = new System.Windows.Forms.LinkLabel();
            this.linkBrake = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.roundRectangle5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.linkFeedForward = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.roundRectangle6 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.linkEncoder = new System.Windows.Forms.LinkLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.roundRectangle7 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            ((System.ComponentModel.ISupportInitialize)(this.picFeedback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAmplifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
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
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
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
            // 
            // roundRectangle2
            // 
            this.roundRectangle2.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle2.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle2.Location = new System.Drawing.Point(384, 130);
            this.roundRectangle2.Name = "roundRectangle2";
            this.roundRectangle2.Radius = 30;
            this.roundRectangle2.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle2.TabIndex = 14;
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
            // 
            // roundRectangle4
            // 
            this.roundRectangle4.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle4.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle4.Location = new System.Drawing.Point(12, 133);
            this.roundRectangle4.Name = "roundRectangle4";
            this.roundRectangle4.Radius = 30;
            this.roundRectangle4.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle4.TabIndex = 20;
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
            this.picControl.Location = new System.Drawing.Point(395, 138);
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
            this.picMotor.Location = new System.Drawing.Point(26, 140);
            this.picMotor.Name = "picMotor";
            this.picMotor.Size = new System.Drawing.Size(24, 24);
            this.picMotor.TabIndex = 32;
            this.picMotor.TabStop = false;
            this.picMotor.Visible = false;
            // 
            // linkDigitalInput
            // 
            this.linkDigitalInput.AutoSize = true;
            this.linkDigitalInput.BackColor = System.Drawing.Color.SteelBlue;
            this.linkDigitalInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkDigitalInput.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkDigitalInput.Location = new System.Drawing.Point(395, 65);
            this.linkDigitalInput.Name = "linkDigitalInput";
            this.linkDigitalInput.Size = new System.Drawing.Size(106, 16);
            this.linkDigitalInput.TabIndex = 51;
            this.linkDigitalInput.TabStop = true;
            this.linkDigitalInput.Tag = "\\Motion Setup\\Drive\\IO";
            this.linkDigitalInput.Text = "<Digital Input>";
            this.linkDigitalInput.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkControl
            // 
            this.linkControl.AutoSize = true;
            this.linkControl.BackColor = System.Drawing.Color.SteelBlue;
            this.linkControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkControl.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkControl.Location = new System.Drawing.Point(395, 143);
            this.linkControl.Name = "linkControl";
            this.linkControl.Size = new System.Drawing.Size(73, 16);
            this.linkControl.TabIndex = 52;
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
            this.linkAmplifier.TabIndex = 53;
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
            this.linkMotor.Location = new System.Drawing.Point(27, 145);
            this.linkMotor.Name = "linkMotor";
            this.linkMotor.Size = new System.Drawing.Size(63, 16);
            this.linkMotor.TabIndex = 54;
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
            this.linkBrake.Location = new System.Drawing.Point(27, 225);
            this.linkBrake.Name = "linkBrake";
            this.linkBrake.Size = new System.Drawing.Size(65, 16);
            this.linkBrake.TabIndex = 57;
            this.linkBrake.TabStop = true;
            this.linkBrake.Tag = "\\Motion Setup\\Drive\\Brake";
            this.linkBrake.Text = "<Brake>";
            this.linkBrake.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Solnolia.Motion.Properties.Resources.Motor;
            this.pictureBox1.Location = new System.Drawing.Point(26, 220);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // roundRectangle5
            // 
            this.roundRectangle5.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle5.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle5.Location = new System.Drawing.Point(12, 213);
            this.roundRectangle5.Name = "roundRectangle5";
            this.roundRectangle5.Radius = 30;
            this.roundRectangle5.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle5.TabIndex = 55;
            // 
            // linkFeedForward
            // 
            this.linkFeedForward.AutoSize = true;
            this.linkFeedForward.BackColor = System.Drawing.Color.SteelBlue;
            this.linkFeedForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkFeedForward.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkFeedForward.Location = new System.Drawing.Point(399, 225);
            this.linkFeedForward.Name = "linkFeedForward";
            this.linkFeedForward.Size = new System.Drawing.Size(116, 16);
            this.linkFeedForward.TabIndex = 60;
            this.linkFeedForward.TabStop = true;
            this.linkFeedForward.Tag = "\\Motion Setup\\Drive\\FeedForward";
            this.linkFeedForward.Text = "<FeedForward>";
            this.linkFeedForward.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Solnolia.Motion.Properties.Resources.Motor;
            this.pictureBox2.Location = new System.Drawing.Point(398, 220);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 59;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // roundRectangle6
            // 
            this.roundRectangle6.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle6.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle6.Location = new System.Drawing.Point(384, 213);
            this.roundRectangle6.Name = "roundRectangle6";
            this.roundRectangle6.Radius = 30;
            this.roundRectangle6.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle6.TabIndex = 58;
            // 
            // linkEncoder
            // 
            this.linkEncoder.AutoSize = true;
            this.linkEncoder.BackColor = System.Drawing.Color.SteelBlue;
            this.linkEncoder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkEncoder.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkEncoder.Location = new System.Drawing.Point(27, 305);
            this.linkEncoder.Name = "linkEncoder";
            this.linkEncoder.Size = new System.Drawing.Size(82, 16);
            this.linkEncoder.TabIndex = 63;
            this.linkEncoder.TabStop = true;
            this.linkEncoder.Tag = "\\Motion Setup\\Drive\\Encoder";
            this.linkEncoder.Text = "<Encoder>";
            this.linkEncoder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Solnolia.Motion.Properties.Resources.Motor;
            this.pictureBox3.Location = new System.Drawing.Point(26, 300);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.TabIndex = 62;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // roundRectangle7
            // 
            this.roundRectangle7.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle7.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle7.Location = new System.Drawing.Point(12, 293);
            this.roundRectangle7.Name = "roundRectangle7";
            this.roundRectangle7.Radius = 30;
            this.roundRectangle7.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle7.TabIndex = 61;
            // 
            // AxisSetupDrive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkEncoder);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.roundRectangle7);
            this.Controls.Add(this.linkFeedForward);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.roundRectangle6);
            this.Controls.Add(this.linkBrake);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.roundRectangle5);
            this.Controls.Add(this.linkMotor);
            this.Controls.Add(this.linkAmplifier);
            this.Controls.Add(this.linkControl);
            this.Controls.Add(this.linkDigitalInput);
            this.Controls.Add(this.picMotor);
            this.Controls.Add(this.picAmplifier);
            this.Controls.Add(this.picControl);
            this.Controls.Add(this.picFeedback);
            this.Controls.Add(this.roundRectangle4);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.roundRectangle1);
            this.Controls.Add(this.roundRectangle2);
            this.Controls.Add(this.roundRectangle3);
            this.Name = "AxisSetupDrive";
            this.Size = new System.Drawing.Size(655, 416);
            ((System.ComponentModel.ISupportInitialize)(this.picFeedback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAmplifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZenriLixLabel zenriLixLabel5;
        private RoundRectangle roundRectangle1;
        private RoundRectangle roundRectangle2;
        private RoundRectangle roundRectangle3;
        private RoundRectangle roundRectangle4;
        private System.Windows.Forms.PictureBox picFeedback;
        private System.Windows.Forms.PictureBox picControl;
        private System.Windows.Forms.PictureBox picAmplifier;
        private System.Windows.Forms.PictureBox picMotor;
        private System.Windows.Forms.LinkLabel linkDigitalInput;
        private System.Windows.Forms.LinkLabel linkControl;
        private System.Windows.Forms.LinkLabel linkAmplifier;
        private System.Windows.Forms.LinkLabel linkMotor;
        private System.Windows.Forms.LinkLabel linkBrake;
        private System.Windows.Forms.PictureBox pictureBox1;
        private RoundRectangle roundRectangle5;
        private System.Windows.Forms.LinkLabel linkFeedForward;
        private System.Windows.Forms.PictureBox pictureBox2;
        private RoundRectangle roundRectangle6;
        private System.Windows.Forms.LinkLabel linkEncoder;
        private System.Windows.Forms.PictureBox pictureBox3;
        private RoundRectangle roundRectangle7;
    }
}
