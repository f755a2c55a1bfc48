namespace FenvoDor.ViewClasses
{
    partial class PublisherVariablesPage
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublisherVariablesPage));
            this.dataGridViewVariables = new DataGridViewRowNumber();
            this.LocalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Register = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GenerateVariable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripAddVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkVariablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fillSubsequentRegisterValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).BeginInit();
            this.contextMenuStripAddVariables.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewVariables
            // 
            this.dataGridViewVariables.AllowDrop = true;
            this.dataGridViewVariables.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewVariables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LocalName,
            this.DataType,
            this.Register,
            this.GenerateVariable,
            this.Content});
            resources.ApplyResources(this.dataGridViewVariables, "dataGridViewVariables");
            this.dataGridViewVariables.MaxNumber = 0;
            this.dataGridViewVariables.Name = "dataGridViewVariables";
            this.dataGridViewVariables.RowNumbers = true;
            // 
            // LocalName
            // 
            resources.ApplyResources(this.LocalName, "LocalName");
            this.LocalName.Name = "LocalName";
            this.LocalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DataType
            // 
            resources.ApplyResources(this.DataType, "DataType");
            this.DataType.Name = "DataType";
            this.DataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Register
            // 
            resources.ApplyResources(this.Register, "Register");
            this.Register.Name = "Register";
            this.Register.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GenerateVariable
            // 
            resources.ApplyResources(this.GenerateVariable, "GenerateVariable");
            this.GenerateVariable.Name = "GenerateVariable";
            // 
            // Content
            // 
            resources.ApplyResources(this.Content, "Content");
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            this.Content.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripAddVariables
            // 
            this.contextMenuStripAddVariables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariablesToolStripMenuItem,
            this.checkVariablesToolStripMenuItem,
            this.fillSubsequentRegisterValuesToolStripMenuItem});
            this.contextMenuStripAddVariables.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStripAddVariables, "contextMenuStripAddVariables");
            // 
            // addVariablesToolStripMenuItem
            // 
            this.addVariablesToolStripMenuItem.Name = "addVariablesToolStripMenuItem";
            resources.ApplyResources(this.addVariablesToolStripMenuItem, "addVariablesToolStripMenuItem");
            // 
            // checkVariablesToolStripMenuItem
            // 
            this.checkVariablesToolStripMenuItem.Name = "checkVariablesToolStripMenuItem";
            resources.ApplyResources(this.checkVariablesToolStripMenuItem, "checkVariablesToolStripMenuItem");
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // fillSubsequentRegisterValuesToolStripMenuItem
            // 
            this.fillSubsequentRegisterValuesToolStripMenuItem.Name = "fillSubsequentRegisterValuesToolStripMenuItem";
            resources.ApplyResources(this.fillSubsequentRegisterValuesToolStripMenuItem, "fillSubsequentRegisterValuesToolStripMenuItem");
            // 
            // PublisherVariablesPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.dataGridViewVariables);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublisherVariablesPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).EndInit();
            this.contextMenuStripAddVariables.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DataGridViewRowNumber dataGridViewVariables;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAddVariables;
        private System.Windows.Forms.ToolStripMenuItem addVariablesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkVariablesToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocalName;
        private System.Windows.Forms.DataGridViewComboBoxColumn DataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Register;
        private System.Windows.Forms.DataGridViewCheckBoxColumn GenerateVariable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Content;
        private System.Windows.Forms.ToolStripMenuItem fillSubsequentRegisterValuesToolStripMenuItem;
    }
}
