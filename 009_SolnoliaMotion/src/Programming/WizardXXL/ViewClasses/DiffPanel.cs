/*
 * Dialog that pages through a list of DiffInfo entries, with the two texts side by side and their
 * diff below. Entries arrive through Add; the first is shown at once, and the page label and arrow
 * buttons follow the current index. Once a MotionWizardForm is attached, the two Set buttons pass
 * the stored, unfiltered left or right text to it through SetPersistenceString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
    public class DiffPanel : Form
    {
        /// <summary>
        /// Target of the Set buttons; they stay disabled until SetMotionWizard is called with a
        /// non-null form.
        /// </summary>
        private MotionWizardForm _wizard;

        private readonly List<DiffInfo> _diffInfoList;
        /// <summary>
        /// Zero-based index of the entry shown; it stays 0 while the list is empty.
        /// </summary>
        private int _index;

        public DiffPanel()
        {
            _diffInfoList = new List<DiffInfo>();
            InitializeComponent();
            btnPrev.Enabled = false;
            btnNext.Enabled = false;
            btnSetLeft.Enabled = false;
            btnSetRight.Enabled = false;
        }

        public void SetMotionWizard(MotionWizardForm wizard)
        {
            _wizard = wizard;
            btnSetLeft.Enabled = (wizard != null);
            btnSetRight.Enabled = (wizard != null);
        }

        public void Add(DiffInfo info)
        {
            _diffInfoList.Add(info);
            // Only the first entry is displayed automatically; later ones just update the label,
            // e.g. to "1 of 3".
            if (_diffInfoList.Count == 1)
                SelectDiffInfo(0);
            UpdateCurrentPageLabel();
        }

        private void UpdateCurrentPageLabel()
        {
            if (_diffInfoList.Count == 0)
            {
                lblCurrent.Text = "No Diffs.";
                btnPrev.Enabled = false;
                btnNext.Enabled = false;
                return;
            }

            // Index 0 of 3 shows "1 of 3" with < disabled and > enabled; at the last entry > is
            // disabled.
            lblCurrent.Text = string.Format("{0} of {1}", _index + 1, _diffInfoList.Count);
            btnPrev.Enabled = _index > 0;
            btnNext.Enabled = _index < (_diffInfoList.Count - 1);
        }

        private void SelectDiffInfo(int n)
        {
            // Clamped into the list, so the arrow handlers can pass index - 1 or + 1 without
            // checking. With an empty list, n ends at 0 and the boxes are cleared.
            n = Math.Min(n, (_diffInfoList.Count - 1));
            n = Math.Max(n, 0);
            if (_diffInfoList.Count > 0)
            {
                DiffInfo diffInfo = _diffInfoList[n];
                txtLeft.Lines = ToLines(diffInfo.Text1, true);
                txtRight.Lines = ToLines(diffInfo.Text2, true);
                txtDiff.Lines = ToLines(diffInfo.Diff, true);
            }
            else
            {
                txtRight.Text = "";
                txtLeft.Text = "";
                txtDiff.Text = "";
            }
            _index = n;
            UpdateCurrentPageLabel();
        }

        /// <summary>
        /// Splits on '\n' and trims each line, which also removes a trailing '\r', then drops blank
        /// lines, so the display can differ from the stored text. text must not be null.
        /// </summary>
        private string[] ToLines(string text, bool removeEmptyLines)
        {
            string[] rawLines = text.Split(new [] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
            var lines = rawLines.Select(l => l.Trim()).Where(l => l.Length > 0);
            return lines.ToArray();
        }

        #region Handlers

        private void btnPrev_Click(object sender, EventArgs e)
        {
            SelectDiffInfo(_index - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SelectDiffInfo(_index + 1);
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnExternDiff_Click(object sender, EventArgs e) {
            MessageBox.Show("Not yet implemented");
        }

        private void btnSetLeft_Click(object sender, EventArgs e)
        {
            if (_diffInfoList.Count == 0)
                return;
            // Sends the stored Text1, not the trimmed lines on screen.
            _wizard.SetPersistenceString(_diffInfoList[_index].Text1); 
        }

        private void btnSetRight_Click(object sender, EventArgs e)
        {
            if (_diffInfoList.Count == 0)
                return;
            _wizard.SetPersistenceString(_diffInfoList[_index].Text2); 
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer Code

        /// <summary>
        /// split1 stacks splitContainer1, holding txtLeft and txtRight side by side, above txtDiff.
        /// The buttons and the page label are anchored to the bottom edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtRight = new System.Windows.Forms.TextBox();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.txtDiff = new System.Windows.Forms.TextBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExternDiff = new System.Windows.Forms.Button();
            this.split1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.btnSetLeft = new System.Windows.Forms.Button();
            this.btnSetRight = new System.Windows.Forms.Button();
            this.split1.Panel1.SuspendLayout();
            this.split1.Panel2.SuspendLayout();
            this.split1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRight
            // 
            this.txtRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRight.Location = new System.Drawing.Point(0, 0);
            this.txtRight.Multiline = true;
            this.txtRight.Name = "txtRight";
            this.txtRight.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRight.Size = new System.Drawing.Size(326, 254);
            this.txtRight.TabIndex = 0;
            // 
            // txtLeft
            // 
            this.txtLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLeft.Location = new System.Drawing.Point(0, 0);
            this.txtLeft.Multiline = true;
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLeft.Size = new System.Drawing.Size(333, 254);
            this.txtLeft.TabIndex = 1;
            // 
            // txtDiff
            // 
            this.txtDiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDiff.Location = new System.Drawing.Point(0, 0);
            this.txtDiff.Multiline = true;
            this.txtDiff.Name = "txtDiff";
            this.txtDiff.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDiff.Size = new System.Drawing.Size(663, 123);
            this.txtDiff.TabIndex = 2;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrev.Location = new System.Drawing.Point(262, 399);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(37, 23);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext.Location = new System.Drawing.Point(375, 399);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(37, 23);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(601, 399);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExternDiff
            // 
            this.btnExternDiff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExternDiff.Location = new System.Drawing.Point(12, 399);
            this.btnExternDiff.Name = "btnExternDiff";
            this.btnExternDiff.Size = new System.Drawing.Size(75, 23);
            this.btnExternDiff.TabIndex = 6;
            this.btnExternDiff.Text = "External Diff";
            this.btnExternDiff.UseVisualStyleBackColor = true;
            this.btnExternDiff.Click += new System.EventHandler(this.btnExternDiff_Click);
            // 
            // split1
            // 
            this.split1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.split1.Location = new System.Drawing.Point(13, 12);
            this.split1.Name = "split1";
            this.split1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split1.Panel1
            // 
            this.split1.Panel1.Controls.Add(this.splitContainer1);
            // 
            // split1.Panel2
            // 
            this.split1.Panel2.Controls.Add(this.txtDiff);
            this.split1.Size = new System.Drawing.Size(663, 381);
            this.split1.SplitterDistance = 254;
            this.split1.TabIndex = 7;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtLeft);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtRight);
            this.splitContainer1.Size = new System.Drawing.Size(663, 254);
            this.splitContainer1.SplitterDistance = 333;
            this.splitContainer1.TabIndex = 0;
            // 
            // lblCurrent
            // 
            this.lblCurrent.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new System.Drawing.Point(321, 404);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(34, 13);
            this.lblCurrent.TabIndex = 8;
            this.lblCurrent.Text = "0 of 0";
            // 
            // btnSetLeft
            // 
            this.btnSetLeft.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSetLeft.Location = new System.Drawing.Point(147, 399);
            this.btnSetLeft.Name = "btnSetLeft";
            this.btnSetLeft.Size = new System.Drawing.Size(43, 23);
            this.btnSetLeft.TabIndex = 9;
            this.btnSetLeft.Text = "Set";
            this.btnSetLeft.UseVisualStyleBackColor = true;
            this.btnSetLeft.Click += new System.EventHandler(this.btnSetLeft_Click);
            // 
            // btnSetRight
            // 
            this.btnSetRight.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSetRight.Location = new System.Drawing.Point(479, 399);
            this.btnSetRight.Name = "btnSetRight";
            this.btnSetRight.Size = new System.Drawing.Size(42, 23);
            this.btnSetRight.TabIndex = 10;
            this.btnSetRight.Text = "Set";
            this.btnSetRight.UseVisualStyleBackColor = true;
            this.btnSetRight.Click += new System.EventHandler(this.btnSetRight_Click);
            // 
            // DiffPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 434);
            this.Controls.Add(this.btnSetRight);
            this.Controls.Add(this.btnSetLeft);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.split1);
            this.Controls.Add(this.btnExternDiff);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Name = "DiffPanel";
            this.Text = "Wizard Diff: Old <-> New";
            this.split1.Panel1.ResumeLayout(false);
            this.split1.Panel2.ResumeLayout(false);
            this.split1.Panel2.PerformLayout();
            this.split1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private TextBox txtRight;
        private TextBox txtLeft;
        private TextBox txtDiff;
        private Button btnPrev;
        private Button btnNext;
        private Button btnClose;
        private Button btnExternDiff;
        private SplitContainer split1;
        private SplitContainer splitContainer1;
        private Label lblCurrent;
        private Button btnSetLeft;
        private Button btnSetRight;

        #endregion

    }

    /// <summary>
    /// Holds three texts: Text1 fills the left box, Text2 the right box and Diff the lower box.
    /// </summary>
    public class DiffInfo
    {
        private readonly string _text1;
        private readonly string _text2;
        private readonly string _diff;

        public DiffInfo(string text1, string text2, string diff)
        {
            _text1 = text1;
            _text2 = text2;
            _diff = diff;
        }

        public string Text1
        {
            get { return _text1; }
        }

        public string Text2
        {
            get { return _text2; }
        }

        public string Diff
        {
            get { return _diff; }
        }
    }
}
