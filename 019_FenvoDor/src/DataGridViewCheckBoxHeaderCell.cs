/*
 * Draws a column header that shows its text followed by a checkbox glyph, and keeps that glyph in
 * step with the boolean cells of its own column. On the first paint after the cell is attached to
 * a grid, it subscribes to grid events and counts the rows. From that count it picks one state: no
 * row true gives unchecked, some rows true gives mixed, and all rows true gives checked. Clicking
 * or double-clicking inside the glyph, or pressing Space, writes the opposite value into every
 * editable row and then raises CheckBoxClicked. Mouse move, down and up only change the hot and
 * pressed look. _headerCheckBoxClicked stops the row-change handler from recounting while the
 * header itself is writing the rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace FenvoDor
{
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        public DataGridViewCheckBoxHeaderCell()
        {
            CheckBoxState = CheckBoxState.UncheckedNormal;
        }

        /// <summary>
        /// Raised after all rows have been written, with the value the header now holds.
        /// </summary>
        public event Action<bool> CheckBoxClicked;

        public void OnCheckBoxClicked(bool value)
        {
            if (CheckBoxClicked != null)
                CheckBoxClicked(value);
        }

        public CheckBoxState CheckBoxState { get; set; }

        /// <summary>
        /// Checked has no field of its own; it is read from and written into CheckBoxState through
        /// that type's helper methods.
        /// </summary>
        public bool Checked
        {
            get
            {
                return CheckBoxState.IsExactChecked();
            }
            set
            {
                CheckBoxState = CheckBoxState.SetChecked(value);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Null is passed for value and formattedValue so the base draws only the background
            // and borders; the text is drawn below at a chosen offset so the checkbox can sit
            // right after it.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, null, null, errorText, cellStyle, advancedBorderStyle, paintParts);

            // DataGridView is null until the cell belongs to a grid, so the events are hooked on
            // the first paint that has one; _initialized keeps the subscription to a single time.
            if (DataGridView != null && !_initialized) InitializeGridEvents();

            var textBounds = new Rectangle(cellBounds.Location.X + 4, cellBounds.Location.Y + 3, cellBounds.Size.Width, cellBounds.Size.Height);

            graphics.DrawString(value.ToString(), cellStyle.Font, new SolidBrush(cellStyle.ForeColor), textBounds);

            var size = graphics.MeasureString(value.ToString(), cellStyle.Font);

            // Mouse events give coordinates relative to the cell, while _boxBounds is in grid
            // coordinates; IsBoxContains adds this location back to compare them.
            _cellLocation = cellBounds.Location;

            var checkBoxSize = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            // The glyph starts 5 pixels after the measured text and is centred vertically.
            // Example: a cell at (100, 0), 24 high, with text 40 wide and a glyph 13 high gives X
            // = 145 and Y = 12 - 6 = 6.
            _boxBounds = new Rectangle(new Point
            {
                X = cellBounds.Location.X + (int) size.Width + 5,
                Y = cellBounds.Location.Y + cellBounds.Height / 2 - checkBoxSize.Height / 2
            }, checkBoxSize);

            CheckBoxRenderer.DrawCheckBox(graphics, _boxBounds.Location, CheckBoxState);

            if (DataGridView != null)
                if (DataGridView.Columns[ColumnIndex] is DataGridViewColumn column)
                {
                    // The column must be wide enough for the text, both gaps and the glyph. With
                    // the numbers above this is 145 + 13 + 5 - 100 = 63. Refresh repaints this
                    // cell, so it only runs when the width really changes; otherwise every paint
                    // would trigger another.
                    var nMinCellwidth = _boxBounds.X + checkBoxSize.Width + 5 - cellBounds.X;
                    if (column.MinimumWidth != nMinCellwidth)
                    {
                        column.MinimumWidth = nMinCellwidth;
                        DataGridView.Refresh();
                    }
                }
        }

        /// <summary>
        /// Bounds of the glyph in grid coordinates, taken from the last paint.
        /// </summary>
        private System.Drawing.Rectangle _boxBounds;
        private System.Drawing.Point _cellLocation;
        /// <summary>
        /// True only while ToggleChecked writes row values, so GridCellValueChanged skips a recount
        /// for each row.
        /// </summary>
        private bool _headerCheckBoxClicked;
        private bool _initialized;

        #region event

        /// <summary>
        /// A hit test against the last painted glyph decides whether the click toggles; clicks
        /// elsewhere in the header only go to the base.
        /// </summary>
        protected override void OnMouseClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (IsBoxContains(e.X, e.Y))
                ToggleChecked();

            base.OnMouseClick(e);
        }

        protected override void OnMouseDoubleClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (IsBoxContains(e.X, e.Y))
                ToggleChecked();

            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Space toggles without a hit test.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e, int rowIndex)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
                ToggleChecked();
            base.OnKeyUp(e, rowIndex);
        }

        /// <summary>
        /// The hot look follows the pointer over the glyph, and leaving the cell clears it.
        /// </summary>
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            MarkHot(IsBoxContains(e.X, e.Y));
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            MarkHot(false);
            base.OnMouseLeave(rowIndex);
        }

        /// <summary>
        /// The pressed look is set only for a press inside the glyph, and any mouse up clears it.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            MarkPressed(IsBoxContains(e.X, e.Y));
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            MarkPressed(false);
            base.OnMouseUp(e);
        }
        #endregion event

        /// <summary>
        /// The flag is set before subscribing, and the initial state is computed from the rows that
        /// already exist.
        /// </summary>
        private void InitializeGridEvents()
        {
            _initialized = true;
            DataGridView.CellValueChanged += GridCellValueChanged;
            DataGridView.CurrentCellDirtyStateChanged += GridCurrentCellDirtyStateChanged;

            SetCheckboxCount();
        }

        private void GridCellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (_headerCheckBoxClicked)
                return;

            // Changes in other columns are ignored.
            if (ColumnIndex == e.ColumnIndex)
            {
                RowCheckboxClick(DataGridView[e.ColumnIndex, e.RowIndex]);
            }
        }

        private void GridCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // This commits checkbox edits at once, so CellValueChanged fires as soon as the box is
            // clicked rather than when the cell loses focus. It applies to checkbox cells in any
            // column.
            if (DataGridView.CurrentCell is System.Windows.Forms.DataGridViewCheckBoxCell)
                DataGridView.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
        }

        private void RowCheckboxClick(System.Windows.Forms.DataGridViewCell checkBox)
        {
            if (checkBox == null)
                return;
            SetCheckboxCount();
        }

        /// <summary>
        /// A row counts as checked only if its value's text parses as the bool true; null and
        /// non-bool values count as unchecked. The new-row placeholder is left out of the total.
        /// Example: 5 rows including the new row, with 2 true values, gives 2 &lt; 4, so the state
        /// is mixed.
        /// </summary>
        private void SetCheckboxCount()
        {
            int checkboxCount = 0;
            int newRowCount = 0;
            foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in DataGridView.Rows)
            {
                if(dataGridViewRow.IsNewRow)
                {
                    newRowCount++;
                }
                else
                {
                    var value = dataGridViewRow.Cells[ColumnIndex].Value;
                    var nodeName = string.Empty;
                    if (value != null)
                        nodeName = value.ToString();

                    if (bool.TryParse(nodeName, out bool isChecked) && isChecked)
                        checkboxCount++;
                }
            }

            // With no data rows the count is 0, so the header shows unchecked.
            if (checkboxCount == 0)
            {
                CheckBoxState = CheckBoxState.SetUnchecked(true);
            }
            else if (checkboxCount < DataGridView.RowCount - newRowCount)
            {
                CheckBoxState = CheckBoxState.SetMixed(true);
            }
            else
            {
                CheckBoxState = CheckBoxState.SetChecked(true);
            }
            DataGridView.InvalidateCell(this);
        }

        public bool IsBoxContains(int x, int y)
        {
            // x and y are relative to the cell.
            return _boxBounds.Contains(new System.Drawing.Point(x + _cellLocation.X, y + _cellLocation.Y));
        }

        /// <summary>
        /// The new value is the opposite of Checked. New and read-only rows are not written. If the
        /// current cell is in this column, RefreshEdit makes its editor show the new value. The
        /// guard flag is set first and cleared last, so no recount happens in between.
        /// </summary>
        private void ToggleChecked()
        {
            _headerCheckBoxClicked = true;

            var newValue = !Checked;
            foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in DataGridView.Rows)
            {
                if (!dataGridViewRow.IsNewRow && !dataGridViewRow.ReadOnly)
                    dataGridViewRow.Cells[ColumnIndex].Value = newValue;

                if (DataGridView.CurrentCell != null && (DataGridView.CurrentCell.RowIndex == dataGridViewRow.Index) && (DataGridView.CurrentCell.ColumnIndex == ColumnIndex))
                {
                    DataGridView.RefreshEdit();
                    DataGridView.InvalidateCell(ColumnIndex, dataGridViewRow.Index);
                }
            }

            DataGridView.RefreshEdit();

            // This assigns Checked first and then passes that same value to the event.
            OnCheckBoxClicked(Checked = newValue);

            DataGridView.InvalidateCell(this);

            _headerCheckBoxClicked = false;
        }

        /// <summary>
        /// Each hot or pressed change invalidates the header so the glyph repaints.
        /// </summary>
        private void MarkHot(bool value)
        {
            CheckBoxState = CheckBoxState.SetHot(value);
            DataGridView.InvalidateCell(this);
        }

        private void MarkPressed(bool value)
        {
            CheckBoxState = CheckBoxState.SetPressed(value);
            DataGridView.InvalidateCell(this);
        }
    }
}
