namespace Solnolia.Controls.Setup
{
    partial class SetupNavigator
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
            this.navTree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // navTree
            // 
            this.navTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navTree.Location = new System.Drawing.Point(0, 0);
            this.navTree.Name = "navTree";
            this.navTree.Size = new System.Drawing.Size(150, 150);
            this.navTree.TabIndex = 0;
            this.navTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterTreeNodeSelected);
            // 
            // SetupNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navTree);
            this.Name = "SetupNavigator";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView navTree;
    }
}
