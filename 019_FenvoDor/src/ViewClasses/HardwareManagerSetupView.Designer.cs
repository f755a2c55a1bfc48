namespace FenvoDor.ViewClasses
{
    partial class HardwareManagerSetupView
    {
        private System.ComponentModel.IContainer components;
        private NewControls.TreeViewWithPaint HardwareManagerSetupTreeView;
        private System.Windows.Forms.ContextMenuStrip DockingContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem floatingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dockingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tabbedDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoHideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareManagerSetupView));
            HardwareManagerSetupTreeView = new NewControls.TreeViewWithPaint();
            DockingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            floatingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dockingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tabbedDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            autoHideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DockingContextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // HardwareManagerSetupTreeView
            // 
            HardwareManagerSetupTreeView.AllowDrop = true;
            HardwareManagerSetupTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(HardwareManagerSetupTreeView, "HardwareManagerSetupTreeView");
            HardwareManagerSetupTreeView.Name = "HardwareManagerSetupTreeView";
            // 
            // DockingContextMenuStrip
            // 
            DockingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                floatingToolStripMenuItem,
                dockingToolStripMenuItem,
                tabbedDocumentToolStripMenuItem,
                autoHideToolStripMenuItem,
                hideToolStripMenuItem
            });
            DockingContextMenuStrip.Name = "DockingContextMenuStrip";
            resources.ApplyResources(DockingContextMenuStrip, "DockingContextMenuStrip");
            // 
            // floatingToolStripMenuItem
            // 
            floatingToolStripMenuItem.Name = "floatingToolStripMenuItem";
            resources.ApplyResources(floatingToolStripMenuItem, "floatingToolStripMenuItem");
            // 
            // dockingToolStripMenuItem
            // 
            dockingToolStripMenuItem.Name = "dockingToolStripMenuItem";
            resources.ApplyResources(dockingToolStripMenuItem, "dockingToolStripMenuItem");
            // 
            // tabbedDocumentToolStripMenuItem
            // 
            resources.ApplyResources(tabbedDocumentToolStripMenuItem, "tabbedDocumentToolStripMenuItem");
            tabbedDocumentToolStripMenuItem.Name = "tabbedDocumentToolStripMenuItem";
            // 
            // autoHideToolStripMenuItem
            // 
            autoHideToolStripMenuItem.Name = "autoHideToolStripMenuItem";
            resources.ApplyResources(autoHideToolStripMenuItem, "autoHideToolStripMenuItem");
            // 
            // hideToolStripMenuItem
            // 
            hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            resources.ApplyResources(hideToolStripMenuItem, "hideToolStripMenuItem");
            // 
            // HardwareManagerSetupView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(HardwareManagerSetupTreeView);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HardwareManagerSetupView";
            ShowIcon = false;
            ShowInTaskbar = false;
            DockingContextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
