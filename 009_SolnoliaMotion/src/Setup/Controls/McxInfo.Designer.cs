namespace Solnolia.Motion.Setup.Controls
{
    partial class McxInfo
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMcxMode = new System.Windows.Forms.Label();
            this.lblMcxOsci = new System.Windows.Forms.Label();
            this.lblMcxModeState = new System.Windows.Forms.Label();
            this.lblMcxOsciState = new System.Windows.Forms.Label();
            this.lblMcxTimingDrum = new System.Windows.Forms.Label();
            this.lblMcxTimingDrumSupported = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(18, 34);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(507, 73);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "MCX Test Mode";
            // 
            // lblMcxMode
            // 
            this.lblMcxMode.AutoSize = true;
            this.lblMcxMode.Location = new System.Drawing.Point(80, 171);
            this.lblMcxMode.Name = "lblMcxMode";
            this.lblMcxMode.Size = new System.Drawing.Size(141, 29);
            this.lblMcxMode.TabIndex = 1;
            this.lblMcxMode.Text = "MCX Mode:";
            // 
            // lblMcxOsci
            // 
            this.lblMcxOsci.AutoSize = true;
            this.lblMcxOsci.Location = new System.Drawing.Point(80, 230);
            this.lblMcxOsci.Name = "lblMcxOsci";
            this.lblMcxOsci.Size = new System.Drawing.Size(128, 29);
            this.lblMcxOsci.TabIndex = 2;
            this.lblMcxOsci.Text = "MCX Osci:";
            // 
            // lblMcxModeState
            // 
            this.lblMcxModeState.AutoSize = true;
            this.lblMcxModeState.Location = new System.Drawing.Point(313, 171);
            this.lblMcxModeState.Name = "lblMcxModeState";
            this.lblMcxModeState.Size = new System.Drawing.Size(37, 29);
            this.lblMcxModeState.TabIndex = 3;
            this.lblMcxModeState.Text = "---";
            // 
            // lblMcxOsciState
            // 
            this.lblMcxOsciState.AutoSize = true;
            this.lblMcxOsciState.Location = new System.Drawing.Point(313, 230);
            this.lblMcxOsciState.Name = "lblMcxOsciState";
            this.lblMcxOsciState.Size = new System.Drawing.Size(37, 29);
            this.lblMcxOsciState.TabIndex = 4;
            this.lblMcxOsciState.Text = "---";
            // 
            // lblMcxTimingDrum
            // 
            this.lblMcxTimingDrum.AutoSize = true;
            this.lblMcxTimingDrum.Location = new System.Drawing.Point(80, 290);
            this.lblMcxTimingDrum.Name = "lblMcxTimingDrum";
            this.lblMcxTimingDrum.Size = new System.Drawing.Size(218, 29);
            this.lblMcxTimingDrum.TabIndex = 5;
            this.lblMcxTimingDrum.Text = "MCX Timing Drum:";
            // 
            // lblMcxTimingDrumSupported
            // 
            this.lblMcxTimingDrumSupported.AutoSize = true;
            this.lblMcxTimingDrumSupported.Location = new System.Drawing.Point(313, 290);
            this.lblMcxTimingDrumSupported.Name = "lblMcxTimingDrumSupported";
            this.lblMcxTimingDrumSupported.Size = new System.Drawing.Size(37, 29);
            this.lblMcxTimingDrumSupported.TabIndex = 6;
            this.lblMcxTimingDrumSupported.Text = "---";
            // 
            // McxInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.lblMcxTimingDrumSupported);
            this.Controls.Add(this.lblMcxTimingDrum);
            this.Controls.Add(this.lblMcxOsciState);
            this.Controls.Add(this.lblMcxModeState);
            this.Controls.Add(this.lblMcxOsci);
            this.Controls.Add(this.lblMcxMode);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(7);
            this.Name = "McxInfo";
            this.Size = new System.Drawing.Size(540, 350);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMcxMode;
        private System.Windows.Forms.Label lblMcxOsci;
        private System.Windows.Forms.Label lblMcxModeState;
        private System.Windows.Forms.Label lblMcxOsciState;
        private System.Windows.Forms.Label lblMcxTimingDrum;
        private System.Windows.Forms.Label lblMcxTimingDrumSupported;
    }
}
