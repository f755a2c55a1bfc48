namespace FenvoDor.ViewClasses
{
    partial class HardwareManagerMDIView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView HardwareManagerMDITreeView;
        private System.Windows.Forms.Panel pnlDebugInfo;
        private System.Windows.Forms.Label lblHwKey;
        private System.Windows.Forms.Label lblHwNodeUid;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareManagerMDIView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.HardwareManagerMDITreeView = new System.Windows.Forms.TreeView();
            this.pnlDebugInfo = new System.Windows.Forms.Panel();
            this.lblHwKey = new System.Windows.Forms.Label();
            this.lblHwNodeUid = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlDebugInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.HardwareManagerMDITreeView);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // HardwareManagerMDITreeView
            // 
            this.HardwareManagerMDITreeView.AllowDrop = true;
            this.HardwareManagerMDITreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.HardwareManagerMDITreeView, "HardwareManagerMDITreeView");
            this.HardwareManagerMDITreeView.Name = "HardwareManagerMDITreeView";
            // 
            // pnlDebugInfo
            // 
            this.pnlDebugInfo.BackColor = System.Drawing.Color.Yellow;
            this.pnlDebugInfo.Controls.Add(this.lblHwKey);
            this.pnlDebugInfo.Controls.Add(this.lblHwNodeUid);
            resources.ApplyResources(this.pnlDebugInfo, "pnlDebugInfo");
            this.pnlDebugInfo.Name = "pnlDebugInfo";
            // 
            // lblHwKey
            // 
            resources.ApplyResources(this.lblHwKey, "lblHwKey");
            this.lblHwKey.Name = "lblHwKey";
            // 
            // lblHwNodeUid
            // 
            resources.ApplyResources(this.lblHwNodeUid, "lblHwNodeUid");
            this.lblHwNodeUid.Name = "lblHwNodeUid";
            // 
            // HardwareManagerMDIView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlDebugInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "HardwareManagerMDIView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlDebugInfo.ResumeLayout(false);
            this.pnlDebugInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
