/*
 * Modal dialog that shows the symbols obtained from the hardware manager client in a four-column
 * details list, lets the user narrow them by a name prefix, select some or all, and confirm with
 * Add. The constructor builds the columns and the image list, attaches a ListViewItemComparer as
 * the sorter, loads the full symbol set once into _listSymbols, fills the view and sorts it by the
 * index column. Filtering never asks the client again: each text change rebuilds the rows from
 * _listSymbols. After the dialog returns OK, callers read the choice through GetSelectedItems, and
 * each row's Tag holds the SymbolData it was built from. F1 and right-click help are handled in
 * WndProc and looked up by control name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    public class AddVariablesDialog : Form
    {
        /// <summary>
        /// Win32 message codes for a help request (F1) and a context menu request, both handled in
        /// WndProc.
        /// </summary>
        private const int WM_HELP = 0x0053;
        private const int WM_CONTEXTMENU = 0x007B;

        private readonly HardwareManagerMDIClient _hwmdiClient;

        /// <summary>
        /// Full symbol set fetched once in the constructor; filtering always starts again from this
        /// collection.
        /// </summary>
        private readonly Symbols _listSymbols;
        private readonly ListViewItemComparer _listViewComparer;
        /// <summary>
        /// Headers in column order, so the position in this list equals the comparer's Column
        /// number when the sort arrow is set.
        /// </summary>
        private readonly List<ColumnHeader> _listColumnHeaders;

        /// <summary>
        /// Maps a control's Name to its help context ID for FocusHelper; the keys are the names
        /// assigned in InitializeComponent.
        /// </summary>
        private readonly Dictionary<string, uint> _mapHelpIDs;

        private IContainer components;
        private Button buttonAdd;
        private Button buttonClose;
        private Button buttonAll;
        private Button buttonNone;
        private ListView listViewVariables;
        private Label labelFilter;
        private TextBox textBoxFilter;

        public AddVariablesDialog(HardwareManagerMDIClient hwmdiClient)
        {
            InitializeComponent();

            StartPosition = FormStartPosition.CenterParent;

            _listColumnHeaders = new List<ColumnHeader>();

            // Widths are fractions of the list width that add up to 1.0, e.g. a 500 px list gives
            // 200, 125, 125 and 50. The column order must match ListViewItemComparer: columns 0
            // and 1 are compared as text, 2 and 3 as integers.
            int iColumnWidth = (int) (Convert.ToDouble(listViewVariables.Width) * 0.4);
            _listColumnHeaders.Add(listViewVariables.Columns.Add(Resources.SymbolName, iColumnWidth));
            iColumnWidth = (int) (Convert.ToDouble(listViewVariables.Width) * 0.25);
            _listColumnHeaders.Add(listViewVariables.Columns.Add(Resources.SymbolType, iColumnWidth));
            iColumnWidth = (int) (Convert.ToDouble(listViewVariables.Width) * 0.25);
            _listColumnHeaders.Add(listViewVariables.Columns.Add(Resources.SymbolAddress, iColumnWidth));
            iColumnWidth = (int) (Convert.ToDouble(listViewVariables.Width) * 0.1);
            _listColumnHeaders.Add(listViewVariables.Columns.Add(Resources.SymbolIndex, iColumnWidth));

            // get images
            var imageList = new ImageList {ColorDepth = ColorDepth.Depth24Bit};

            // The order of the images is used by index: 0 is the row icon set in
            // FillVariablesListBox, 1 and 2 are the header images for ascending and descending
            // order.
            imageList.Images.Add(Resources.IntelliVariableIcon);
            imageList.Images.Add(Resources.ArrowDown);
            imageList.Images.Add(Resources.ArrowUp);

            // Associate the image list with the ListView control.
            listViewVariables.SmallImageList = imageList;

            // The comparer starts at column 0 with SortOrder.None, which makes every pair compare
            // as equal until a column is chosen.
            _listViewComparer = new ListViewItemComparer();
            listViewVariables.ListViewItemSorter = _listViewComparer;

            // set hardware manager
            _hwmdiClient = hwmdiClient;
            // GetSymbols fills the collection passed to it.
            _listSymbols = new Symbols();
            _hwmdiClient.GetSymbols(_listSymbols);

            buttonAll.Click += ButtonAllClick;
            buttonNone.Click += ButtonNoneClick;
            buttonAdd.Click += ButtonAddClick;
            listViewVariables.ColumnClick += ListViewVariablesColumnClick;
            textBoxFilter.TextChanged += TextBoxFilterTextChanged;

            // After the rows are added, a synthetic click on column 3 moves the comparer from
            // column 0 to column 3 with Ascending order, sorts the list and gives the Index header
            // image 1.
            FillVariablesListBox(_listSymbols);

            // Sort by Index column
            ListViewVariablesColumnClick(this, new ColumnClickEventArgs(3));

            // This runs after InitializeComponent, because the keys are the Name values set there.
            _mapHelpIDs = new Dictionary<string, uint>
            {
                {buttonAdd.Name, 196624u},
                {buttonClose.Name, 196625u},
                {buttonAll.Name, 196626u},
                {buttonNone.Name, 196627u},
                {listViewVariables.Name, 196628u},
                {textBoxFilter.Name, 196629u},
            };
        }

        /// <summary>
        /// Rebuilds the rows on every keystroke; clearing the box restores the full, unfiltered
        /// list.
        /// </summary>
        private void TextBoxFilterTextChanged(object sender, EventArgs e)
        {
            listViewVariables.Items.Clear();

            if (textBoxFilter.Text.Length > 0)
            {
                var filteredSyms = FilterSymbols(textBoxFilter.Text);
                FillVariablesListBox(filteredSyms);
            }
            else
            {
                FillVariablesListBox(_listSymbols);
            }
        }

        /// <summary>
        /// A click on the active column flips the order; a click on any other column makes it
        /// active and Ascending. For example, starting from Index ascending, a second click on
        /// Index gives descending and a click on Name gives Name ascending.
        /// </summary>
        private void ListViewVariablesColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == _listViewComparer.Column)
            {
                _listViewComparer.SortOrder = _listViewComparer.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                _listViewComparer.Column = e.Column;
                _listViewComparer.SortOrder = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            listViewVariables.Sort();

            // Only the active column shows an arrow; every other header has its image cleared with
            // -1.
            for (int x = 0; x < _listColumnHeaders.Count; x++)
            {
                if (x == _listViewComparer.Column)
                {
                    switch (_listViewComparer.SortOrder)
                    {
                        case SortOrder.Ascending:
                            _listColumnHeaders[x].ImageIndex = 1;
                            break;
                        case SortOrder.Descending:
                            _listColumnHeaders[x].ImageIndex = 2;
                            break;
                        default:
                            // Reached for SortOrder.None, which removes the arrow.
                            _listColumnHeaders[x].ImageIndex = -1;
                            break;
                    }
                }
                else
                {
                    _listColumnHeaders[x].ImageIndex = -1;
                }
            }
        }

        private void ButtonAddClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; the selected rows remain readable
            // through GetSelectedItems.
            DialogResult = DialogResult.OK;
        }

        private void ButtonNoneClick(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate stop the list from repainting for each item; Select then
            // gives the list the focus so the new selection is visible.
            listViewVariables.BeginUpdate();

            foreach (ListViewItem item in listViewVariables.Items)
            {
                item.Selected = false;
            }

            listViewVariables.EndUpdate();
            listViewVariables.Select();
        }

        private void ButtonAllClick(object sender, EventArgs e)
        {
            // Same as ButtonNoneClick, but selects every row that is currently shown, so an active
            // filter limits what gets selected.
            listViewVariables.BeginUpdate();

            foreach (ListViewItem item in listViewVariables.Items)
            {
                item.Selected = true;
            }

            listViewVariables.EndUpdate();
            listViewVariables.Select();
        }

        /// <summary>
        /// Returns the list view's own selection collection; read it after ShowDialog returns OK
        /// and before the dialog is disposed.
        /// </summary>
        public ListView.SelectedListViewItemCollection GetSelectedItems()
        {
            return listViewVariables.SelectedItems;
        }

        /// <summary>
        /// Replaces all rows with one row per symbol. The sub-item order (name, type, address,
        /// index) must match the column order. Address and index are written as invariant-culture
        /// digits so that the comparer can parse them with Convert.ToInt32.
        /// </summary>
        public void FillVariablesListBox(Symbols listSymbols)
        {
            listViewVariables.BeginUpdate();

            listViewVariables.Items.Clear();

            foreach (SymbolData symbol in listSymbols)
            {
                // Name
                var listItem = new ListViewItem(symbol.Name) {Tag = symbol};

                // Type
                listItem.SubItems.Add(symbol.SymbolType);

                // Address
                listItem.SubItems.Add(symbol.Address.ToString(CultureInfo.InvariantCulture));

                // Original Index
                listItem.SubItems.Add(symbol.OriginalIndex.ToString(CultureInfo.InvariantCulture));

                listItem.ImageIndex = 0;

                listViewVariables.Items.Add(listItem);
            }

            listViewVariables.EndUpdate();
        }

        private Symbols FilterSymbols(string strFilter)
        {
            // Case-insensitive prefix match, so "mo" matches "Motor1" and "MODE" but not "Demo".
            // Matches are copied into a new Symbols collection, which leaves _listSymbols
            // unchanged.
            var locals = _listSymbols.Where(symb => symb.Name.StartsWith(strFilter, true, null)).ToList();
            var filteredSymbols = new Symbols();
            foreach (var symbol in locals)
            {
                filteredSymbols.AddSymbol(symbol.Name, symbol.SymbolType, symbol.Address, symbol.OriginalIndex);
            }
            return filteredSymbols;
        }

        /// <summary>
        /// Only messages sent to the form's own handle are handled here. Returning skips the base
        /// handler; every other message goes on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (IsHandleCreated)
            {
                IntPtr hWnd = m.HWnd;
                if (hWnd.Equals(Handle))
                {
                    switch (m.Msg)
                    {
                        case WM_HELP:
                            FocusHelper.HandleHelp(this, Controls, _hwmdiClient.HWMClient.GetHelpFileName(), _mapHelpIDs);
                            return;
                        case WM_CONTEXTMENU:
                            IntPtr lParam = m.LParam;
                            // WM_CONTEXTMENU carries the screen position in lParam: x in the low
                            // word and y in the high word, e.g. 0x00C80064 gives x 100 and y 200.
                            int x = lParam.ToInt32() & 0xFFFF;
                            int y = (m.LParam.ToInt32() >> 16) & 0xFFFF;
                            FocusHelper.HandleContextHelp(this, new Point(x, y), _hwmdiClient.HWMClient.GetHelpFileName(), _mapHelpIDs);
                            return;
                    }
                }
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. buttonClose has DialogResult.Cancel and is the form's CancelButton, so
        /// both Esc and Close end the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddVariablesDialog));
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonAll = new System.Windows.Forms.Button();
            this.buttonNone = new System.Windows.Forms.Button();
            this.listViewVariables = new System.Windows.Forms.ListView();
            this.labelFilter = new System.Windows.Forms.Label();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonAll
            // 
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            // 
            // buttonNone
            // 
            resources.ApplyResources(this.buttonNone, "buttonNone");
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.UseVisualStyleBackColor = true;
            // 
            // listViewVariables
            // 
            resources.ApplyResources(this.listViewVariables, "listViewVariables");
            this.listViewVariables.FullRowSelect = true;
            this.listViewVariables.Name = "listViewVariables";
            this.listViewVariables.UseCompatibleStateImageBehavior = false;
            this.listViewVariables.View = System.Windows.Forms.View.Details;
            // 
            // labelFilter
            // 
            resources.ApplyResources(this.labelFilter, "labelFilter");
            this.labelFilter.Name = "labelFilter";
            // 
            // textBoxFilter
            // 
            resources.ApplyResources(this.textBoxFilter, "textBoxFilter");
            this.textBoxFilter.Name = "textBoxFilter";
            // 
            // AddVariablesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.textBoxFilter);
            this.Controls.Add(this.labelFilter);
            this.Controls.Add(this.listViewVariables);
            this.Controls.Add(this.buttonNone);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonAdd);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddVariablesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
