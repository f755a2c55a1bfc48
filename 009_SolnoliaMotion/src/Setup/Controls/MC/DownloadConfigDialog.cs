/*
 * Lets the user confirm a set of configuration files and then copies them to a controller over a
 * Jet32 connection. The static Show method builds the dialog from the given files, runs it modally
 * and remembers its size for the next call. On OK it hands the matching files to
 * TransferToControl. That method connects and asks once before replacing if any target path
 * already exists on the controller. It then downloads each local file, or deletes the remote path
 * when the local file is missing, and disconnects in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Properties;

namespace Solnolia.Motion.Setup.Controls.MC
{
    public class DownloadConfigDialog : Form
    {
        /// <summary>
        /// Shared by all dialogs in the process, so each dialog opens at the size the previous one
        /// was closed with.
        /// </summary>
        private static Size _lastSize = new Size(475, 200);

        public static DialogResult Show(IWin32Window owner, IController controller, IEnumerable<DownloadFileInfo> configFiles)
        {
            // Materialized once, so the list that is shown and the later match work on the same
            // objects.
            var idList = configFiles.ToList();
            var dialog = new DownloadConfigDialog(idList) { Size = _lastSize };
            var result = dialog.ShowDialog(owner);
            _lastSize = dialog.Size;

            // Keeps the entries of idList that CheckedItems contains, in idList order.
            var checkedItems = idList.Where(kvp => dialog.CheckedItems.Contains(kvp)).ToList();

            // Nothing is transferred on Cancel or when no entries match, and the dialog result is
            // returned either way.
            if (result == DialogResult.OK && checkedItems.Any())
            {
                TransferToControl(controller, checkedItems);
            }
            return result;
        }

        /// <summary>
        /// Throws ApplicationException when access is not granted or when any file operation fails.
        /// Errors during disconnect are ignored.
        /// </summary>
        private static void TransferToControl(IController controller, IEnumerable<DownloadFileInfo> items)
        {
            var dlFiles = items.ToList();
            var msgBoxTitle = MotionResources.Strings.GetString(50030);
            // Empty input returns before any connection is opened.
            if (!dlFiles.Any())
            {
                return;
            }

            var jet32 = Jet32Adapter.Get(controller);
            jet32.Connect();

            // Only AccessGranted allows the transfer, and any other state throws.
            if (jet32.ConnectionState != JetConnectionState.AccessGranted)
            {
                throw new ApplicationException(MotionResources.Strings.GetString(70104));
            }

            try
            {
                // Becomes true at the first remote path that already exists, and the loop stops
                // there, so the replace question is asked at most once for the whole batch.
                bool doneReplaceQuestion = false;
                foreach (var file in dlFiles.Select(kvp => kvp.RemotePath))
                {
                    doneReplaceQuestion |= jet32.FileSystem.Exists(file);
                    if (doneReplaceQuestion)
                    {
                        break;
                    }
                }
                // Answering No returns without copying anything, and the finally block still
                // disconnects.
                if (doneReplaceQuestion && MessageBox.Show(MotionResources.Strings.GetString(72010),
                        msgBoxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                foreach (var dlFile in dlFiles)
                {
                    var srcfile = dlFile.LocalFile;
                    var dstFile = dlFile.RemotePath;
                    // When the local file does not exist, the file at that remote path is deleted
                    // instead, so the remote path ends up absent too.
                    if (srcfile.Exists)
                    {
                        jet32.FileSystem.Download(srcfile, dstFile);
                    }
                    else
                    {
                        jet32.FileSystem.Delete(dstFile);
                    }
                }
                MessageBox.Show(MotionResources.Strings.GetString(50055), msgBoxTitle, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // The error box is shown first, then the failure is rethrown with the original
                // exception as inner exception.
                MessageBox.Show(MotionResources.Strings.GetString(50051), msgBoxTitle, MessageBoxButtons.OK);
                throw new ApplicationException(MotionResources.Strings.GetString(70004), ex);
            }
            finally
            {
                try { jet32.Disconnect(); }
                catch { /* ignore */ }
            }
        }

        private System.ComponentModel.IContainer components = null;
        private ListBox list;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Replaces the placeholder items that InitializeComponent adds with the given files. The
        /// OK, Cancel and title texts come from the resource strings.
        /// </summary>
        private DownloadConfigDialog(IEnumerable<DownloadFileInfo> configs)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            Icon = ApplicationInfo.ApplicationIcon;

            list.SuspendLayout();
            list.Items.Clear();
            foreach (var option in configs)
            {
                list.Items.Add(option);
            }

            btnOK.Text = MotionResources.Strings.GetString(80000);
            btnCancel.Text = MotionResources.Strings.GetString(80001);
            this.Text = MotionResources.Strings.GetString(50030);

            list.ResumeLayout();
        }

        /// <summary>
        /// Returns every DownloadFileInfo held in the list box.
        /// </summary>
        private IEnumerable<DownloadFileInfo> CheckedItems
        {
            get
            {
                return list.Items.OfType<DownloadFileInfo>();
            }
        }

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.list = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list.FormattingEnabled = true;
            this.list.Items.AddRange(new object[] {
            "item1",
            "item2"});
            this.list.Location = new System.Drawing.Point(12, 12);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(435, 82);
            this.list.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(291, 127);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(372, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DownloadConfigDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(459, 162);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.list);
            this.Name = "DownloadConfigDialog";
            this.Text = "DownloadConfigDialog";
            this.ResumeLayout(false);
        }
    }
}
