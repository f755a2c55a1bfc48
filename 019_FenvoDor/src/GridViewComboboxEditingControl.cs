/*
 * Provides a single-select combobox editor whose items are CcBoxItem entries; the cell value is
 * the selected item's Value as an invariant decimal string. Setting Text selects the first item
 * whose Value prints as that string. An empty string is handled by briefly inserting a blank item.
 * Typing is blocked: only navigation keys, Tab and Alt combinations go through. Every selection
 * change marks the grid cell dirty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;

namespace FenvoDor
{
    class GridViewComboboxEditingControl : ComboBox, IDataGridViewEditingControl
    {
        private DataGridView _dataGridView;
        private bool _bValueChanged;

        public GridViewComboboxEditingControl()
        {
            DisplayMember = "Name";
        }

        #region IDataGridViewEditingControl member

        public object EditingControlFormattedValue
        {
            get
            {
                // With no selection the value is an empty string.
                string strRet = string.Empty;
                var cbItem = SelectedItem as CcBoxItem;
                if (null != cbItem)
                    strRet = cbItem.Value.ToString(CultureInfo.InvariantCulture);
                return strRet;
            }
            set
            {
                if (value is string)
                    Text = value.ToString();
            }
        }

        public override string Text
        {
            get
            {
                string strRet = string.Empty;
                var cbItem = SelectedItem as CcBoxItem;
                if (null != cbItem)
                    strRet = cbItem.Value.ToString(CultureInfo.InvariantCulture);
                return strRet;
            }
            set
            {
                bool bFound = false;
                string strValue = string.Empty;

                // Items are matched by their Value written as text, not by Name.
                var query =
                    from CcBoxItem cbItem in Items
                    where cbItem.Value.ToString(CultureInfo.InvariantCulture) == value
                    select cbItem;

                // Only the first match is selected; later items with the same Value are ignored.
                foreach (CcBoxItem cbItem in query)
                {
                    SelectedItem = cbItem;
                    strValue = cbItem.Value.ToString(CultureInfo.InvariantCulture);
                    bFound = true;
                    break;
                }

                // When an empty value matches nothing, a blank item is placed at index 0 only
                // while base.Text is set to empty, then removed. If the first item already has an
                // empty Name, nothing is done. A non-empty value that matches no item leaves the
                // current selection unchanged.
                if (string.Empty == value && string.Empty == strValue && !bFound)
                {
                    bool bNeedAdd = true;
                    if (Items.Count > 0)
                    {
                        var cbItem = Items[0] as CcBoxItem;
                        if (cbItem != null && cbItem.Name == string.Empty)
                            bNeedAdd = false;
                    }

                    if (bNeedAdd)
                    {
                        Items.Insert(0, new CcBoxItem(string.Empty, 0x00, 0x00, 0x00));
                        base.Text = strValue;
                        Items.RemoveAt(0);
                    }
                }
                else if (string.Empty != strValue)
                {
                    base.Text = strValue;
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Modifiers are masked off, so Shift+Down counts as Down.
            Keys keyHit = (key & Keys.KeyCode);

            // The control keeps the arrow keys, Home and End; all other keys go to the grid.
            if (Keys.Down == keyHit || Keys.Up == keyHit ||
                Keys.Left == keyHit || Keys.Right == keyHit ||
                Keys.Home == keyHit || Keys.End == keyHit)
            {
                return true;
            }
            return false;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return _dataGridView;
            }
            set
            {
                _dataGridView = value;

                if (null == _dataGridView ||
                    _dataGridView.CurrentCell == null)
                    return;

                var gvcCol = _dataGridView.CurrentCell.OwningColumn as GridViewComboboxColumn;
                if (null == gvcCol)
                    return;

                var nDropDownStyle = gvcCol.CallGetComboboxDropDownStyle(_dataGridView.CurrentCell.RowIndex,
                    _dataGridView.CurrentCell.ColumnIndex);

                DropDownStyle = nDropDownStyle;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return _bValueChanged;
            }
            set
            {
                _bValueChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursor;
            }
        }

        #endregion IDataGridViewEditingControl member

        #region IDataGridViewEditingControl event

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // This also fires when the Text setter changes the selection, so loading a value marks
            // the cell dirty too.
            _bValueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Every key is marked handled except Tab, Left, Right, Home, End and any key pressed
            // with Alt.
            e.Handled = !e.Alt && e.KeyCode != Keys.Tab &&
                (e.KeyCode != Keys.Left &&
                 e.KeyCode != Keys.Right &&
                 e.KeyCode != Keys.Home &&
                 e.KeyCode != Keys.End);
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // All typed characters are swallowed, so the text can only change by selecting an
            // item.
            e.Handled = true;
            base.OnKeyPress(e);
        }
        #endregion IDataGridViewEditingControl event
    }
}
