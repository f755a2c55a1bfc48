/*
 * Provides a checked-combobox editor for grid cells that turns an integer string into check states
 * on CcBoxItem entries and back again. An item either is a flag, whose Value is a bit mask, or
 * holds a bit field from FirstBit through SecondBit, whose Value is that field's content. Within
 * one field the items act like radio options: checking one unchecks the others, and unchecking one
 * checks the field's item whose Value is 0. Incoming text may be decimal, "0x" hex or "0b" binary.
 * Once a binary string has been seen, later values are shown as zero-padded binary. The value read
 * back is always the decimal sum of the checked items.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Text;

namespace FenvoDor
{
    class GridViewCheckedComboboxEditingControl : CheckedComboBox, IDataGridViewEditingControl
    {
        private DataGridView _dataGridView;
        private bool _bValueChanged;
        /// <summary>
        /// Set when a "0b" string is parsed; nothing here clears it again.
        /// </summary>
        private bool _bBinMode;
        /// <summary>
        /// Cleared while OnItemCheck changes other items itself, so those changes don't run the
        /// field logic again.
        /// </summary>
        private bool _bCallItemCheck = true;

        public GridViewCheckedComboboxEditingControl()
        {
            // Items are shown by their CcBoxItem Name.
            DisplayMember = "Name";
            ValueSeparator = ", ";
            DropDownClosed += GridViewCheckedComboboxEditingControlDropDownClosed;
            ItemCheck += OnItemCheck;
        }

        /// <summary>
        /// Example: items with Value 1 and Value 2 on bits 2 to 3. Checking Value 2 unchecks Value
        /// 1, and unchecking Value 2 checks that field's Value 0 item if there is one. Flag items,
        /// with no bit range, are ignored here.
        /// </summary>
        void OnItemCheck(object sender, ItemCheckEventArgs itemCheckEventArgs)
        {
            if (!_bCallItemCheck)
                return;

            var cbItem = Items[itemCheckEventArgs.Index] as CcBoxItem;
            if (cbItem == null || !cbItem.HasFirstSecondBit)
                return;

            if (itemCheckEventArgs.NewValue == CheckState.Checked)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (!(Items[i] is CcBoxItem item))
                        continue;

                    bool bChecked = GetItemChecked(i);
                    if (item.FirstBit == cbItem.FirstBit &&
                        item.SecondBit == cbItem.SecondBit &&
                        !ReferenceEquals(item, cbItem) && bChecked)
                    {
                        _bCallItemCheck = false;
                        SetItemChecked(i, false);
                        _bCallItemCheck = true;
                    }
                }
            }
            else if (itemCheckEventArgs.NewValue == CheckState.Unchecked)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (!(Items[i] is CcBoxItem item) ||
                        item.FirstBit != cbItem.FirstBit ||
                        item.SecondBit != cbItem.SecondBit ||
                        item.Value != 0)
                        continue;

                    _bCallItemCheck = false;
                    SetItemChecked(i, true);
                    _bCallItemCheck = true;
                }
            }
        }

        /// <summary>
        /// The getter returns decimal whatever format was set; the setter accepts only strings and
        /// ignores anything else.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                string strValue;
                CheckStatesToValue(out strValue);
                return strValue;
            }
                
            set
            {
                string strValue = value as string;
                if(null != strValue)
                    ValueToCheckStates(strValue);
            }
        }

        public void ValueToCheckStates(string strValue)
        {
            if (null == strValue)
                return;

            int value;
            bool bParse;

            // The prefixes are case-sensitive. For example, "0xFF" parses as 255 and "0b101" as 5.
            if (strValue.StartsWith("0x"))
            {
                bParse = int.TryParse(strValue.Substring(2), NumberStyles.HexNumber, null, out value);
            }
            else if (strValue.StartsWith("0b"))
            {
                // Bad or missing binary digits are treated like a failed parse in the other branches.
                try
                {
                    value = Convert.ToInt32(strValue.Substring(2), 2);
                    bParse = true;
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
                {
                    value = 0;
                    bParse = false;
                }
                // Binary display mode is switched on even when the binary digits fail to parse.
                _bBinMode = true;
            }
            else
                bParse = int.TryParse(strValue, out value);

            if (bParse)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i] is CcBoxItem cbItem)
                    {
                        if (cbItem.HasFirstSecondBit)
                        {
                            // The mask covers bits FirstBit to SecondBit. For bits 2 to 3 it is 4
                            // + 8 = 12. A value of 8 gives (8 & 12) >> 2 = 2, so only the item
                            // with Value 2 is checked.
                            var nVal = 0;
                            for (int j = cbItem.FirstBit; j <= cbItem.SecondBit; j++)
                                nVal += (1 << j);

                            bool bCheck = ((value & nVal) >> cbItem.FirstBit) == cbItem.Value;
                            SetItemChecked(i, bCheck);
                        }
                        else
                        {
                            // A flag item is checked when any of its mask bits is set in the
                            // value.
                            bool bCheck = (value & cbItem.Value) != 0;
                            SetItemChecked(i, bCheck);
                        }
                    }
                }
            }
            else
            {
                // Text that does not parse clears every check.
                for (int i = 0; i < Items.Count; i++)
                    SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// This is the inverse of ValueToCheckStates. Field items are shifted back into place.
        /// Example: flag 1 plus a field item with Value 2 at FirstBit 2 gives 1 + 8 = 9, or "9".
        /// </summary>
        public void CheckStatesToValue(out string strValue)
        {
            var nVal =0;

            foreach (CcBoxItem cbItem in CheckedItems)
            {
                if(cbItem.HasFirstSecondBit)
                    nVal += (cbItem.Value<<cbItem.FirstBit);
                else
                    nVal += cbItem.Value;
            }
                
            strValue=nVal.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The check states are always updated first; only the displayed text depends on binary
        /// mode. In that mode, decimal or hex input is shown as binary padded to 8, 16 or 32
        /// digits. For example, "5" becomes "0b00000101", and 300 has 9 digits so it is padded to
        /// 16. Binary input and unparsable text are shown as given.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                ValueToCheckStates(value);
                if (false == _bBinMode)
                {
                    base.Text = value;
                    return;
                }
                if (value.StartsWith("0b"))
                {
                    base.Text = value;
                    return;
                }
                int nValue;
                bool bParsed = value.StartsWith("0x")
                    ? int.TryParse(value.Substring(2), NumberStyles.HexNumber, null, out nValue)
                    : int.TryParse(value, out nValue);
                if (!bParsed)
                {
                    base.Text = value;
                    return;
                }
                //Convert string value to binary
                StringBuilder sb = new StringBuilder(Convert.ToString(nValue, 2), 32);
                int len = sb.Length;
                int paddedLength = 32;
                if (len <= 8)
                    paddedLength = 8;
                else if (len <= 16)
                    paddedLength = 16;
                for (int i = 0; i < paddedLength - len; i++)
                    sb.Insert(0, "0");
                base.Text = "0b" + sb;
            }
        }

        /// <summary>
        /// Gives the same decimal string as EditingControlFormattedValue.
        /// </summary>
        public override string GetCheckedItemsStringValue()
        {
            string value;
            CheckStatesToValue(out value);
            return value;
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
            // Every key is left to the grid.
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
            // The drop-down style comes from the column for the current cell. Without a
            // GridViewComboboxColumn the style stays as it was.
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

        #region event

        /// <summary>
        /// Closing the drop-down is the commit point. It marks the cell dirty even if no check
        /// changed.
        /// </summary>
        private void GridViewCheckedComboboxEditingControlDropDownClosed(object sender, EventArgs e)
        {
            _bValueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

        #endregion event
    }
}
