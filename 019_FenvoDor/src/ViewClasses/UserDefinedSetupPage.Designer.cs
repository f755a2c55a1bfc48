using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    partial class UserDefinedSetupPage
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridViewUserDefinedSetup;
        private ContextMenuStrip contextMenuStripDisplayType;
        private ToolStripMenuItem decimalToolStripMenuItem;
        private ToolStripMenuItem hexdecimalToolStripMenuItem;
        private ToolStripMenuItem binaryToolStripMenuItem;
        private ToolStripMenuItem IPAddressToolStripMenuItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ContextMenuStrip contextMenuStripImportExport;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private DataGridViewTextBoxColumn NameCol;
        private DataGridViewTextBoxColumn NumberCol;
        private DataGridViewTextBoxColumn ContentCol;
        private DataGridViewComboBoxColumn TypeCol;
        private DataGridViewTextBoxColumn CommentCol;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefinedSetupPage));
            dataGridViewUserDefinedSetup = new DataGridView();
            NameCol = new DataGridViewTextBoxColumn();
            NumberCol = new DataGridViewTextBoxColumn();
            ContentCol = new DataGridViewTextBoxColumn();
            TypeCol = new DataGridViewComboBoxColumn();
            CommentCol = new DataGridViewTextBoxColumn();
            contextMenuStripDisplayType = new ContextMenuStrip(components);
            decimalToolStripMenuItem = new ToolStripMenuItem();
            hexdecimalToolStripMenuItem = new ToolStripMenuItem();
            binaryToolStripMenuItem = new ToolStripMenuItem();
            IPAddressToolStripMenuItem = new ToolStripMenuItem();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            contextMenuStripImportExport = new ContextMenuStrip(components);
            importToolStripMenuItem = new ToolStripMenuItem();
            exportToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)dataGridViewUserDefinedSetup).BeginInit();
            contextMenuStripDisplayType.SuspendLayout();
            contextMenuStripImportExport.SuspendLayout();
            SuspendLayout();
            //
            // dataGridViewUserDefinedSetup
            //
            dataGridViewUserDefinedSetup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewUserDefinedSetup.Columns.AddRange(new DataGridViewColumn[] { NameCol, NumberCol, ContentCol, TypeCol, CommentCol });
            resources.ApplyResources(dataGridViewUserDefinedSetup, "dataGridViewUserDefinedSetup");
            dataGridViewUserDefinedSetup.Name = "dataGridViewUserDefinedSetup";
            //
            // NameCol
            //
            resources.ApplyResources(NameCol, "NameCol");
            NameCol.Name = "NameCol";
            NameCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // NumberCol
            //
            resources.ApplyResources(NumberCol, "NumberCol");
            NumberCol.Name = "NumberCol";
            NumberCol.ReadOnly = true;
            NumberCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // ContentCol
            //
            resources.ApplyResources(ContentCol, "ContentCol");
            ContentCol.Name = "ContentCol";
            ContentCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // TypeCol
            //
            resources.ApplyResources(TypeCol, "TypeCol");
            TypeCol.Items.AddRange(new object[] { "int", "float", "bool", "input", "output", "string" });
            TypeCol.Name = "TypeCol";
            //
            // CommentCol
            //
            resources.ApplyResources(CommentCol, "CommentCol");
            CommentCol.Name = "CommentCol";
            CommentCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // contextMenuStripDisplayType
            //
            contextMenuStripDisplayType.Items.AddRange(new ToolStripItem[] { decimalToolStripMenuItem, hexdecimalToolStripMenuItem, binaryToolStripMenuItem, IPAddressToolStripMenuItem });
            contextMenuStripDisplayType.Name = "contextMenuStripDisplayType";
            resources.ApplyResources(contextMenuStripDisplayType, "contextMenuStripDisplayType");
            //
            // decimalToolStripMenuItem
            //
            decimalToolStripMenuItem.Name = "decimalToolStripMenuItem";
            resources.ApplyResources(decimalToolStripMenuItem, "decimalToolStripMenuItem");
            //
            // hexdecimalToolStripMenuItem
            //
            hexdecimalToolStripMenuItem.Name = "hexdecimalToolStripMenuItem";
            resources.ApplyResources(hexdecimalToolStripMenuItem, "hexdecimalToolStripMenuItem");
            //
            // binaryToolStripMenuItem
            //
            binaryToolStripMenuItem.Name = "binaryToolStripMenuItem";
            resources.ApplyResources(binaryToolStripMenuItem, "binaryToolStripMenuItem");
            //
            // IPAddressToolStripMenuItem
            //
            IPAddressToolStripMenuItem.Name = "IPAddressToolStripMenuItem";
            resources.ApplyResources(IPAddressToolStripMenuItem, "IPAddressToolStripMenuItem");
            //
            // dataGridViewTextBoxColumn1
            //
            resources.ApplyResources(dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            //
            // dataGridViewTextBoxColumn2
            //
            resources.ApplyResources(dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn3
            //
            resources.ApplyResources(dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            //
            // dataGridViewTextBoxColumn4
            //
            resources.ApplyResources(dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            //
            // contextMenuStripImportExport
            //
            contextMenuStripImportExport.Items.AddRange(new ToolStripItem[] { importToolStripMenuItem, exportToolStripMenuItem });
            contextMenuStripImportExport.Name = "contextMenuStripImportExport";
            resources.ApplyResources(contextMenuStripImportExport, "contextMenuStripImportExport");
            //
            // importToolStripMenuItem
            //
            importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(importToolStripMenuItem, "importToolStripMenuItem");
            //
            // exportToolStripMenuItem
            //
            exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(exportToolStripMenuItem, "exportToolStripMenuItem");
            //
            // UserDefinedSetupPage
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(dataGridViewUserDefinedSetup);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserDefinedSetupPage";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)dataGridViewUserDefinedSetup).EndInit();
            contextMenuStripDisplayType.ResumeLayout(false);
            contextMenuStripImportExport.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
