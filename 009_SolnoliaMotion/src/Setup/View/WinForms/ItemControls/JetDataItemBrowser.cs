/*
 * Dialog that lists the data item infos from a source in a full-row grid and lets the user pick
 * one or several. Each info is wrapped in a GridItem whose public properties become the grid
 * columns, including a comma-joined list of enum option names. UpdateList rebuilds the list,
 * hiding items with an empty name or the name "!!!" unless Show All is checked. It then points the
 * grid at the new list so row indexes line up with _list. The selection is copied into _selList
 * only when OK or Cancel is pressed, after which the form disposes itself and SelectedItems
 * returns the copied infos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls {

    public class JetDataItemBrowser : Form {
        /// <summary>
        /// Read-only wrapper around one data item info for grid binding; the columns come from its
        /// public properties, so the private EnumName is not shown.
        /// </summary>
        private class GridItem {
            private readonly IJetDataItemInfo _parameter;

            public GridItem(IJetDataItemInfo parameter) {
                this._parameter = parameter;
            }

            public string ID => _parameter.ID;
            public string Name => _parameter.Name;
            public string Unit => _parameter.Unit;
            public string Type => _parameter.Type;

            private string EnumName {
                get {
                    var enumName = "";
                    if (_parameter.ValueInfo != null && _parameter.ValueInfo.EnumItem != null) {
                        enumName = _parameter.ValueInfo.EnumItem.Name;
                    }
                    return enumName;
                }
            }

            /// <summary>
            /// Example: options named A, B and C give "A, B, C", and items without enum info give
            /// an empty string. Any exception while reading the options shows a message box and
            /// returns the text joined so far.
            /// </summary>
            public string EnumOptions {
                get {
                    string txt = "";
                    try {
                        if (_parameter.ValueInfo != null && _parameter.ValueInfo.EnumItem != null) {
                            Solnolia.Common.DataTypes.IJetEnumItem axisEnum = _parameter.ValueInfo.EnumItem;
                            if (axisEnum == null) {
                                MessageBox.Show("Unknown enum item " + this.EnumName);
                            }
                            foreach (var e in axisEnum.Options) {
                                // Puts a separator before every name except the first.
                                txt += string.IsNullOrEmpty(txt) ? "" : ", ";
                                txt += e.Name;
                            }
                        }
                    }
                    catch {
                        MessageBox.Show("No enum options found for " + this.EnumName);
                    }
                    return txt;
                }
            }

            public IJetDataItemInfo GetParameter() {
                return _parameter;
            }
        }
        // --------------------------------------------------------------------
        // Fields
        // --------------------------------------------------------------------
        private List<GridItem> _list;
        private readonly List<GridItem> _selList;
        private readonly IJetDataItemInfoSource _dataItemInfoSource;
        private IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private DataGridView dataGridView;
        private Label label1;
        private Label label2;
        private CheckBox cbShowAll;

        // --------------------------------------------------------------------
        // Ctor.
        // --------------------------------------------------------------------
        public JetDataItemBrowser(IJetDataItemInfoSource dataItemInfoSource)
            : this(dataItemInfoSource, null) {
        }

        /// <summary>
        /// When jetID is given, the first row whose ID equals it exactly (ordinal, case-sensitive)
        /// is preselected.
        /// </summary>
        public JetDataItemBrowser(IJetDataItemInfoSource dataItemInfoSource, string jetID) {
            InitializeComponent();
            _list = new List<GridItem>();
            _selList = new List<GridItem>();
            _dataItemInfoSource = dataItemInfoSource;

            // Link list to grid.
            this.dataGridView.DataSource = _list;
            // Rebinds the grid to the filtered list, replacing the empty _list bound just above.
            UpdateList();

            // preselect item
            if (!string.IsNullOrEmpty(jetID)) {
                foreach (DataGridViewRow row in this.dataGridView.Rows) {
                    var idxItem = row.Index;
                    // Row index maps straight to _list because the grid was just bound to that
                    // list.
                    if (_list[idxItem].ID.Equals(jetID)) {
                        row.Selected = true;
                        break;
                    }
                }
            }
        }

        public bool MultiSelect {
            get {
                return this.dataGridView.MultiSelect;
            }
            set {
                this.dataGridView.MultiSelect = value;
            }
        }

        private void UpdateList() {
            // Emptying the selection copy on each rebuild keeps it from holding items of an older
            // list.
            _selList.Clear();

            var newList = new List<GridItem>();
            var parameters = new List<IJetDataItemInfo>();

            if (_dataItemInfoSource != null) {
                parameters.AddRange(_dataItemInfoSource.GetDataItemInfos());
            }
            else {
                // For debugging only!
                try {
                    parameters.AddRange(_dataItemInfoSource.GetDataItemInfos());
                    }
                catch (Exception ee) {
                    MessageBox.Show(ee.Message);
                }
            }
            foreach (var d in parameters) {
                var item = new GridItem(d);
                // Unless Show All is checked, items with no name or with the name "!!!" are left
                // out.
                if (cbShowAll.Checked || (!string.IsNullOrEmpty(item.Name) && !item.Name.Equals("!!!"))) {
                    newList.Add(item);
                }
            }
            // Link list to grid.
            this.dataGridView.DataSource = newList;
            // _list is kept equal to the grid's data source because UpdateSelection looks up items
            // by row index.
            _list = newList;
        }

        /// <summary>
        /// Builds a new list on each call; it stays empty until OK or Cancel has been pressed.
        /// </summary>
        public List<IJetDataItemInfo> SelectedItems {
            get {
                var list = new List<IJetDataItemInfo>();
                foreach (GridItem e in _selList) {
                    list.Add(e.GetParameter());
                }
                return list;
            }
        }

        private void UpdateSelection() {
            _selList.Clear();
            // Only whole selected rows count, which fits the FullRowSelect mode set in
            // InitializeComponent.
            foreach (DataGridViewRow row in this.dataGridView.SelectedRows) {
                var idxItem = row.Index;
                _selList.Add(_list[idxItem]);
            }
        }

        private void cbShowAll_CheckedChanged(object sender, EventArgs e) {
            UpdateList();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            UpdateSelection();
            this.DialogResult = DialogResult.OK;
            // The selection was copied before disposal, and _selList is a plain list, so
            // SelectedItems still works after the form is gone.
            Dispose();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Cancel records the current selection as well, so callers have to check DialogResult
            // to tell whether to use it.
            UpdateSelection();
            this.DialogResult = DialogResult.Cancel;
            Dispose();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.dataGridView = new DataGridView();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cbShowAll = new CheckBox();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(328, 479);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(247, 479);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new Point(3, 13);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(400, 417);
            this.dataGridView.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(0, 433);
            this.label1.Name = "label1";
            this.label1.Size = new Size(287, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "TODO: filter by Axis, AxisGroup, MC, category, ...";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(0, 456);
            this.label2.Name = "label2";
            this.label2.Size = new Size(269, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "TODO: grouping, filter options \"show all\", etc.";
            // 
            // cbShowAll
            // 
            this.cbShowAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbShowAll.AutoSize = true;
            this.cbShowAll.Location = new Point(3, 484);
            this.cbShowAll.Name = "cbShowAll";
            this.cbShowAll.Size = new Size(67, 17);
            this.cbShowAll.TabIndex = 5;
            this.cbShowAll.Text = "Show All";
            this.cbShowAll.UseVisualStyleBackColor = true;
            this.cbShowAll.CheckedChanged += new EventHandler(this.cbShowAll_CheckedChanged);
            // 
            // JetDataItemBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(415, 514);
            this.Controls.Add(this.cbShowAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "ParameterBrowser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Parameter Browser";
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
