namespace Solnolia.Motion.Setup.Controls
{
    partial class JetMotorInfoIcon
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pbInfo;

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JetMotorInfoIcon));
            pbInfo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)pbInfo).BeginInit();
            SuspendLayout();
            // 
            // pbInfo
            // 
            pbInfo.Image = (System.Drawing.Image)resources.GetObject("pbInfo.Image");
            pbInfo.Location = new System.Drawing.Point(0, 0);
            pbInfo.Name = "pbInfo";
            pbInfo.Size = new System.Drawing.Size(20, 20);
            pbInfo.TabIndex = 3;
            pbInfo.TabStop = false;
            pbInfo.Click += new System.EventHandler(OnIconClicked);
            // 
            // JetMotorInfoIcon
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pbInfo);
            Name = "JetMotorInfoIcon";
            Size = new System.Drawing.Size(20, 20);
            ((System.ComponentModel.ISupportInitialize)pbInfo).EndInit();
            ResumeLayout(false);
        }
    }
}
