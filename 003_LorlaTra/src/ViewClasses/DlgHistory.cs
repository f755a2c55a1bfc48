/*
 * Shows a list of version-control changesets for one local path and lets the user diff two of them
 * or get the file at one of them. The constructor builds the columns, registers help IDs, then
 * fills rows through DisplayChangesets. Each row's text is the changeset ID, and the Diff and Get
 * handlers parse it back into a ChangesetVersionSpec. WndProc routes the Win32 help message to
 * FocusHelper using the help file and the control-name-to-ID map.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Microsoft.TeamFoundation.VersionControl.Client;
using LorlaTra.Properties;
using Solnolia.Common;
using System.Collections.Generic;

namespace LorlaTra.ViewClasses
{
   public class DlgHistory : Form
   {
      #region Private Constants
      /// <summary>
      /// Column indices, in the same order the constructor adds the columns and DisplayChangesets
      /// inserts sub-items.
      /// </summary>
      private const int COL_CHANGESET = 0;
      private const int COL_CHANGE = 1;
      private const int COL_USER = 2;
      private const int COL_DATE = 3;
      private const int COL_PATH = 4;
      private const int COL_COMMENT = 5;
      /// <summary>
      /// The Win32 WM_HELP message, which WndProc intercepts.
      /// </summary>
      private const int WM_HELP = 0x0053;
      #endregion

      #region Private Fields
      /// <summary>
      /// Keys are control Name values set in InitializeComponent; values are help context IDs
      /// passed to FocusHelper.HandleHelp.
      /// </summary>
      private readonly Dictionary<string, uint> m_mapHelpIDs;
      private string m_strHelpFileName;
      #endregion

      IEnumerable m_Changesets;
      private string m_strPath;
      private Workspace m_workspace;

      public
      DlgHistory(string strHelpFileName, IEnumerable Changesets, string strPath, Workspace workspace)
      {
         m_strHelpFileName = strHelpFileName;

         m_Changesets = Changesets;
         m_strPath = strPath;
         m_workspace = workspace;

         // Must run before the column setup below, which reads listViewHistory.Width.
         InitializeComponent();
         // Widths are fractions of the list width, truncated to int; the fractions add up to 99%.
         // For a width of 600, the columns are 60, 48, 72, 72, 288 and 54.
         int nColWidth = 0;
         // Changeset = 10%, Change = 8%, User = 12%, DateTime = 12%, Path = 48%, Comment = 9%
         nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.1);
         listViewHistory.Columns.Add(Resources.STR_COL_HDR_CHANGESET, nColWidth, HorizontalAlignment.Left);
         nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.08);
         listViewHistory.Columns.Add(Resources.STR_COL_HDR_CHANGE, nColWidth, HorizontalAlignment.Left);
         nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.12);
         listViewHistory.Columns.Add(Resources.STR_COL_HDR_USER, nColWidth, HorizontalAlignment.Left);
         nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.12);
         listViewHistory.Columns.Add(Resources.STR_COL_HDR_DATE, nColWidth, HorizontalAlignment.Left);
         nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.48);
         listViewHistory.Columns.Add(Resources.STR_COL_HDR_PATH, nColWidth, HorizontalAlignment.Left);
         nColWidth = (int)(Convert.ToDouble(listViewHistory.Width) * 0.09);
         listViewHistory.Columns.Add(Resources.STR_COL_HDR_COMMENT, nColWidth, HorizontalAlignment.Left);

         m_mapHelpIDs = new Dictionary<string, uint>();

         // These keys must match the control names, or help lookup for that control finds no ID.
         m_mapHelpIDs.Add("listViewHistory", 196832u);
         m_mapHelpIDs.Add("btnClose", 196833u);
         m_mapHelpIDs.Add("btnDiff", 196834u);
         m_mapHelpIDs.Add("btnGet", 196835u);

         // Runs after the columns exist, so inserted sub-items line up with their headers.
         DisplayChangesets(Changesets, m_strPath);
      }

      /// <summary>
      /// Appends one row per changeset without clearing existing rows. A null sequence adds
      /// nothing, and any element that is not a Changeset throws InvalidCastException from the
      /// foreach cast.
      /// </summary>
      public void
      DisplayChangesets(System.Collections.IEnumerable Changesets, string strPath)
      {
         if (Changesets == null)
         {
            return;
         }
         ListViewItem lvItem;
         ListViewItem.ListViewSubItem lvSubItem;

         foreach (Changeset aChangeset in Changesets)
         {
            // The ID text is what btnDiff_Click and btnGet_Click later turn into a
            // ChangesetVersionSpec.
            lvItem = listViewHistory.Items.Add(aChangeset.ChangesetId.ToString());
            lvSubItem = new ListViewItem.ListViewSubItem();
            // Only the first change's type is shown; a changeset with no changes gets an empty
            // cell.
            if (aChangeset.Changes.Length > 0)
            {
               lvSubItem.Text = aChangeset.Changes[0].ChangeType.ToString();
            }
            else
            {
               lvSubItem.Text = "";
            }
            // Sub-item 0 is the item text, so inserting at 1 to 5 keeps each cell under its
            // column.
            lvItem.SubItems.Insert(1, lvSubItem);
            lvSubItem = new ListViewItem.ListViewSubItem();
            lvSubItem.Text = aChangeset.Committer;
            lvItem.SubItems.Insert(2, lvSubItem);
            lvSubItem = new ListViewItem.ListViewSubItem();
            lvSubItem.Text = aChangeset.CreationDate.ToString();
            lvItem.SubItems.Insert(3, lvSubItem);
            lvSubItem = new ListViewItem.ListViewSubItem();
            if (aChangeset.VersionControlServer != null)
            {
               // The path cell depends on strPath, not the changeset, so every row gets the same
               // server path; it stays empty when no workspace maps strPath.
               Workspace workspaceLoc = aChangeset.VersionControlServer.TryGetWorkspace(strPath);
               if (workspaceLoc != null)
                  lvSubItem.Text = workspaceLoc.TryGetServerItemForLocalItem(strPath);
            }
            else
            {
               lvSubItem.Text = "";
            }
            lvItem.SubItems.Insert(4, lvSubItem);
            lvSubItem = new ListViewItem.ListViewSubItem();
            // A null comment is shown as an empty cell.
            lvSubItem.Text = aChangeset.Comment ?? "";
            lvItem.SubItems.Insert(5, lvSubItem);
         }
      }

      private void
      listViewHistory_SelectedIndexChanged(object sender, EventArgs e)
      {

      }

      private void
      btnDiff_Click(object sender, EventArgs e)
      {
         ListView.SelectedListViewItemCollection sc = listViewHistory.SelectedItems;
         // Acts only when exactly two rows are selected, comparing the same path at the first and
         // second selected changesets.
         if (sc.Count == 2)
         {
            Difference.VisualDiffFiles(m_workspace.VersionControlServer, m_strPath, new ChangesetVersionSpec(sc[0].Text), m_strPath, new ChangesetVersionSpec(sc[1].Text));  
         }
      }

      private void
      btnGet_Click(object sender, EventArgs e)
      {
         ListView.SelectedListViewItemCollection sc = listViewHistory.SelectedItems;
         // "Get to this revision"
         if (sc.Count == 1)
         {
            string[] astrFiles = new string[1];
            astrFiles[0] = m_strPath;
            // Gets only this one file (no recursion) at the chosen changeset, and acts only when
            // exactly one row is selected.
            m_workspace.Get(astrFiles, new ChangesetVersionSpec(sc[0].Text), RecursionType.None, GetOptions.None);
         }
      }

      protected override void
      WndProc(ref Message m)
      {
         // Only WM_HELP sent to the form's own handle is taken over; it returns without calling
         // base, even when the help file name is empty, so default help handling never runs for
         // it. All other messages go to base.WndProc.
         if (IsHandleCreated)
         {
            if (m.HWnd.Equals(Handle))
            {
               switch (m.Msg)
               {
                  case WM_HELP:
                  {
                     if (m_strHelpFileName != "")
                     {
                        FocusHelper.HandleHelp(this, Controls, m_strHelpFileName, m_mapHelpIDs);
                     }
                  }
                  return;
               }
            }
         }
         base.WndProc(ref m);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void
      Dispose(bool disposing)
      {
         if(disposing && (components != null))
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
      private void
      InitializeComponent()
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

      #endregion

      private System.Windows.Forms.ListView listViewHistory;
      private System.Windows.Forms.Button btnClose;
      private System.Windows.Forms.Button btnDiff;
      private System.Windows.Forms.Button btnGet;
      private System.ComponentModel.IContainer components;
   }
}
