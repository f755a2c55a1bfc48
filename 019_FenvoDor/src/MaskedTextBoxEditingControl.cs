using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// Cell editor backed by a MaskedTextBox. The grid assigns EditingControlDataGridView and uses
    /// Text as the formatted value.
    /// </summary>
    internal class MaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        #region Protected

        protected DataGridView _dataGridView;
        protected bool _bValueChanged;

        /// <summary>
        /// interface for DataGridView
        /// </summary>
        protected override void OnTextChanged(System.EventArgs e)
        {
            // Notify the DataGridView that the contents of the cell
            // have changed.
            base.OnTextChanged(e);
            // Every text change marks the cell dirty, so the grid knows to commit the edit.
            NotifyDataGridViewOfValueChange();

        }

        /// <summary>
        /// interface for DataGridView
        /// </summary>
        protected virtual void NotifyDataGridViewOfValueChange()
        {
            // The flag is set even when no grid is attached. The grid resets it through
            // EditingControlValueChanged.
            _bValueChanged = true;
            if (_dataGridView != null)
                _dataGridView.NotifyCurrentCellDirty(true);
        }
        #endregion

        #region Public
        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public System.Windows.Forms.Cursor EditingPanelCursor
        {
            get
            {
                return System.Windows.Forms.Cursors.IBeam;
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return _dataGridView;
            }
            set
            {
                _dataGridView = value;
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value.ToString();
                // Setting Text raises OnTextChanged only when the text differs, so this call also
                // marks an unchanged value as edited. A null value throws at ToString.
                NotifyDataGridViewOfValueChange();
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool bDataGridViewWantsInputKey)
        {
            // Let the DataGridView know whether it should handle this keystroke.
            switch (keyData & Keys.KeyCode)
            {
                // Handle the Right Arrow.
                case Keys.Right: if (SelectionLength == 0 && SelectionStart == Text.Length) goto default; return true;
                // Handle the Left Arrow.
                case Keys.Left: if (SelectionLength == 0 && SelectionStart == 0) goto default; return true;
                // Handle the Home and End keys.
                case Keys.End: case Keys.Home: if (SelectionLength == Text.Length) goto default; return true;
                // Handle navigation with multiple line masked edit box.
                case Keys.Prior: case Keys.Next: if (!_bValueChanged) goto default; return true;
                // Handle the Del key for deleting text.
                case Keys.Delete: if (SelectionLength <= 0 && SelectionStart >= Text.Length) goto default; return true;
                // Keys not handled above go to the control unless the grid wants them. The
                // navigation keys reach here only at a boundary, e.g. Left with the caret at 0 and
                // nothing selected lets the grid move to the previous cell.
                default: return !bDataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public void PrepareEditingControlForEdit(bool bSelectAll)
        {
            if (bSelectAll)
                SelectAll();
            else
                SelectionStart = ToString().Length;
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // The grid does not reposition the editor after each value change.
                return false;
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public int EditingControlRowIndex { get; set; }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
            // Only the horizontal part of the cell alignment carries over, e.g. TopRight and
            // MiddleRight both give Right.
            TextAlign = TranslateAlignment(dataGridViewCellStyle.Alignment);
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl interface.
        /// </summary>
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
        #endregion

        #region Private
        private static HorizontalAlignment TranslateAlignment(DataGridViewContentAlignment align)
        {
            switch (align)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    return HorizontalAlignment.Left;
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return HorizontalAlignment.Center;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return HorizontalAlignment.Right;
            }
            // Reached for NotSet, which no case lists. A cell style whose alignment is NotSet
            // makes ApplyCellStyleToEditingControl throw.
            throw new System.ArgumentException("Error: Invalid Content Alignment!");
        }

        #endregion
    }
}
