/*
 * Shows a changeset history in a details list view, one row per changeset, and lets the user
 * compare one path at two chosen changesets or get that path at one changeset into a workspace.
 * The constructor keeps its inputs, builds the controls, sizes six columns as fractions of the
 * list width, registers help IDs keyed by control name and then fills the rows. F1 help requests
 * arriving at the form are routed through FocusHelper with those IDs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Solnolia.Common;
using Microsoft.TeamFoundation.VersionControl.Client;
namespace ObreTo.ViewClasses
{
    public class DlgHistory : Form
    {
        /// <summary>
        /// Column positions; DisplayChangesets inserts sub-items at these same indexes, so
        /// reordering columns needs matching changes there.
        /// </summary>
        const int COL_CHANGESET = 0;
        const int COL_CHANGE = 1;
        const int COL_USER = 2;
        const int COL_DATE = 3;
        const int COL_PATH = 4;
        const int COL_COMMENT = 5;
        /// <summary>
        /// Windows message sent when the user asks for help, typically with F1.
        /// </summary>
        const Int32 WM_HELP = 0x53;
        private readonly Dictionary<string, UInt32> m_mapHelpIDs;
        private string m_strHelpFileName;
        private IEnumerable m_Changesets;
        private string m_strPath;
        private Workspace m_workspace;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewHistory;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDiff;
        private System.Windows.Forms.Button btnGet;
        public DlgHistory(string strHelpFileName, IEnumerable Changesets, string strPath, Workspace workspace)
        {
            m_strHelpFileName = strHelpFileName;
            m_Changesets = Changesets;
            m_strPath = strPath;
            m_workspace = workspace;
            InitializeComponent();
            //Columns
            int nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.1); 
            listViewHistory.Columns.Add(ObreTo.Properties.Resources.STR_COL_HDR_CHANGESET, nColWidth, HorizontalAlignment.Left);
            nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.08); 
            listViewHistory.Columns.Add(ObreTo.Properties.Resources.STR_COL_HDR_CHANGE, nColWidth, HorizontalAlignment.Left);
            nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.12); 
            listViewHistory.Columns.Add(ObreTo.Properties.Resources.STR_COL_HDR_USER, nColWidth, HorizontalAlignment.Left);
            nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.12); 
            listViewHistory.Columns.Add(ObreTo.Properties.Resources.STR_COL_HDR_DATE, nColWidth, HorizontalAlignment.Left);
            nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.48); 
            listViewHistory.Columns.Add(ObreTo.Properties.Resources.STR_COL_HDR_PATH, nColWidth, HorizontalAlignment.Left);
            nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.09); 
            listViewHistory.Columns.Add(ObreTo.Properties.Resources.STR_COL_HDR_COMMENT, nColWidth, HorizontalAlignment.Left);

            m_mapHelpIDs = new Dictionary<string, uint>()
			{
				{"listViewHistory",0x300E0},
				{"btnClose",0x300E1},
				{"btnDiff",0x300E2},
				{"btnGet",0x300E3}
			};
            DisplayChangesets(Changesets, m_strPath);
        }
        /// <summary>
        /// Appends rows without clearing earlier ones and does nothing for a null sequence; each
        /// element is cast to Changeset, so the sequence must hold only changesets.
        /// </summary>
        public void DisplayChangesets(IEnumerable Changesets, string strPath)
        {
            if (Changesets == null)
                return;

            foreach (Changeset changeset in Changesets)
            {
                // The item's own text is the changeset number and fills the first column, and
                // later inserts at 1 to 5 place the remaining columns in order; btnDiff and btnGet
                // read this text back as the changeset number.
                var item = listViewHistory.Items.Add(changeset.ChangesetId.ToString());
                var subItem = new ListViewItem.ListViewSubItem();
                if (changeset.Changes.Length > 0)
                {
                    // Only the first change's type is shown, even when the changeset has several.
                    subItem.Text = changeset.Changes[0].ChangeType.ToString();
                }
                else
                    subItem.Text = "";

                item.SubItems.Insert(1, subItem);
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = changeset.Committer;
                item.SubItems.Insert(2, subItem);
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = changeset.CreationDate.ToString();
                item.SubItems.Insert(3, subItem);
                subItem = new ListViewItem.ListViewSubItem();

                // The path column shows the server path mapped to the local strPath; if no server
                // or workspace is found, the cell stays empty.
                if (changeset.VersionControlServer != null)
                {
                    Workspace workspace;
                    if ((workspace = changeset.VersionControlServer.TryGetWorkspace(strPath)) != null)
                    {
                        subItem.Text = workspace.TryGetServerItemForLocalItem(strPath);
                    }
                }
                else
                    subItem.Text = "";

                item.SubItems.Insert(4, subItem);
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = changeset.Comment ?? "";
                item.SubItems.Insert(5, subItem);
            }
        }

        private void listViewHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void btnDiff_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection selected = listViewHistory.SelectedItems;
            // Runs only with exactly two rows selected and compares the same path at their two
            // changesets; any other count does nothing.
            if (selected.Count == 2)
            {
                Difference.VisualDiffFiles( m_workspace.VersionControlServer, m_strPath, 
                    new ChangesetVersionSpec(selected[0].Text), m_strPath,  new ChangesetVersionSpec(selected[1].Text) );
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection selected = listViewHistory.SelectedItems;
            // Needs exactly one selected row; gets just that path, without recursion, at the row's
            // changeset.
            if (selected.Count == 1)
            {
                this.m_workspace.Get(new string[]{m_strPath}, new ChangesetVersionSpec(selected[0].Text),
                                        RecursionType.None, GetOptions.None);
            }
        }
        protected override void WndProc(ref Message m)
        {
            // Handles only messages aimed at this form's own window; a help request is consumed
            // here and never reaches base handling, even when no help file name is set.
            if (IsHandleCreated && m.HWnd.Equals(Handle))
            {
                switch (m.Msg)
                {
                    case WM_HELP:
                        if (m_strHelpFileName != "")
                        {
                            FocusHelper.HandleHelp(this, Controls, m_strHelpFileName, m_mapHelpIDs);
                        }
                        return;
                }
            }
            base.WndProc(ref m);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgHistory));
            this.listViewHistory = new System.Windows.Forms.ListView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDiff = new System.Windows.Forms.Button();
            this.btnGet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewHistory
            // 
            resources.ApplyResources(this.listViewHistory, "listViewHistory");
            this.listViewHistory.FullRowSelect = true;
            this.listViewHistory.HideSelection = false;
            this.listViewHistory.Name = "listViewHistory";
            this.listViewHistory.ShowItemToolTips = true;
            this.listViewHistory.UseCompatibleStateImageBehavior = false;
            this.listViewHistory.View = System.Windows.Forms.View.Details;
            this.listViewHistory.SelectedIndexChanged += new System.EventHandler(this.listViewHistory_SelectedIndexChanged);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnDiff
            // 
            resources.ApplyResources(this.btnDiff, "btnDiff");
            this.btnDiff.Name = "btnDiff";
            this.btnDiff.UseVisualStyleBackColor = true;
            this.btnDiff.Click += new System.EventHandler(this.btnDiff_Click);
            // 
            // btnGet
            // 
            resources.ApplyResources(this.btnGet, "btnGet");
            this.btnGet.Name = "btnGet";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // DlgHistory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnDiff);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.listViewHistory);
            this.Name = "DlgHistory";
            this.ResumeLayout(false);
        }
    }
}
