namespace Solnolia.Controls.Setup
{
    partial class SetupOverviewPage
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
            this.lblTitle = new JetLabel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.DefaultText = null;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(771, 35);
            this.lblTitle.TabIndex = 17;
            // 
            // SetupOverviewPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Name = "SetupOverviewPage";
            this.Size = new System.Drawing.Size(790, 428);
            this.ResumeLayout(false);
        }

        private JetLabel lblTitle;
    }
}
