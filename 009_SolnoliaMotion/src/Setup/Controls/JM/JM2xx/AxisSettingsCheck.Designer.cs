namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    partial class AxisSettingsCheck
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCheck = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.lblButtonText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.pnlWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.Control;
            this.btnCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.ForeColor = System.Drawing.Color.Black;
            this.btnCheck.Location = new System.Drawing.Point(0, 0);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(133, 30);
            this.btnCheck.TabIndex = 0;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Location = new System.Drawing.Point(0, 0);
            this.lblCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(21, 22);
            this.lblCount.TabIndex = 1;
            this.lblCount.Text = "0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCount.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // picWarning
            // 
            this.picWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picWarning.Location = new System.Drawing.Point(21, 2);
            this.picWarning.Margin = new System.Windows.Forms.Padding(0);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(21, 17);
            this.picWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picWarning.TabIndex = 2;
            this.picWarning.TabStop = false;
            this.picWarning.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // pnlWarning
            // 
            this.pnlWarning.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlWarning.Controls.Add(this.lblCount);
            this.pnlWarning.Controls.Add(this.picWarning);
            this.pnlWarning.Controls.Add(this.lblButtonText);
            this.pnlWarning.Location = new System.Drawing.Point(4, 4);
            this.pnlWarning.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(125, 22);
            this.pnlWarning.TabIndex = 3;
            this.pnlWarning.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // lblButtonText
            // 
            this.lblButtonText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblButtonText.Location = new System.Drawing.Point(49, 0);
            this.lblButtonText.Margin = new System.Windows.Forms.Padding(0);
            this.lblButtonText.Name = "lblButtonText";
            this.lblButtonText.Size = new System.Drawing.Size(70, 22);
            this.lblButtonText.TabIndex = 3;
            this.lblButtonText.Text = "Check...";
            this.lblButtonText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblButtonText.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // AxisSettingsCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.btnCheck);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "AxisSettingsCheck";
            this.Size = new System.Drawing.Size(133, 30);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.pnlWarning.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.PictureBox picWarning;
        private System.Windows.Forms.Panel pnlWarning;
        private System.Windows.Forms.Label lblButtonText;
    }
}
