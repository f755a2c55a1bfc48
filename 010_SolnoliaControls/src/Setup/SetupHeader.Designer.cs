namespace Solnolia.Controls.Setup
{
    partial class SetupHeader
    {
        private System.ComponentModel.IContainer components = null;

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
            this.picOnline = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picOnline)).BeginInit();
            this.SuspendLayout();
            // 
            // picOnline
            // 
            this.picOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOnline.Image = global::Solnolia.Controls.Properties.Resources.offline;
            this.picOnline.Location = new System.Drawing.Point(380, 2);
            this.picOnline.Name = "picOnline";
            this.picOnline.Size = new System.Drawing.Size(110, 20);
            this.picOnline.TabIndex = 0;
            this.picOnline.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(4, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(230, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SetupHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picOnline);
            this.Name = "SetupHeader";
            this.Size = new System.Drawing.Size(500, 24);
            ((System.ComponentModel.ISupportInitialize)(this.picOnline)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picOnline;
        private System.Windows.Forms.Label lblTitle;
    }
}
