/*
 * Provides a text-box-based cell whose editor is chosen for each cell by its column: a plain text
 * box, a single-select combobox or a checked combobox. For either combobox,
 * InitializeEditingControl asks the column to fill the items. It then sizes the drop-down to the
 * widest item name or the cell width, may widen the grid column at index 2, and finally loads the
 * cell's value into the control's Text. Values are stored as strings, and new rows start empty.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FenvoDor
{
    public class GridViewComboboxCell : DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,  DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The cast gives null when the editor is not a single-select combobox, and the code
            // falls through to the checked-combobox branch.
            var cbEditCtrl = this.DataGridView.EditingControl as GridViewComboboxEditingControl;

            if (cbEditCtrl != null)
            {
                var gvcCol = OwningColumn as GridViewComboboxColumn;

                if (null != gvcCol)
                {
                    // Items are filled before measuring, because the widths depend on their names.
                    gvcCol.CallFillComboboxData(rowIndex, gvcCol.Index, cbEditCtrl);

                    var gr = System.Drawing.Graphics.FromHwnd(cbEditCtrl.Handle);
                    // The cell width is added to the candidates, so Max always has at least one
                    // value. Example: names measuring 80.5 and 120.2 in a cell 100 wide give 120.
                    float nComboboxAutoDropwdownWidth = cbEditCtrl.Items.Cast<CcBoxItem>()
                        .Select(cbItem => gr.MeasureString(cbItem.Name, cbEditCtrl.Font))
                        .Select(nTextWidth => nTextWidth.Width)
                        .Concat(new float[] {Size.Width})
                        .Max();

                    cbEditCtrl.DropDownWidth = (int)nComboboxAutoDropwdownWidth;
                    cbEditCtrl.MaxDropDownItems = 16;

                    // Column widths are saved before autosizing is turned off and written back
                    // afterwards, so the other columns keep their current widths. Only column 2 is
                    // then widened, to the drop-down width plus 20.
                    if ((int)nComboboxAutoDropwdownWidth > DataGridView.Columns[2].Width)
                    {
                        List<int> columnsWidth = new List<int>();

                        for (int i = 0; i < DataGridView.Columns.Count; i++)
                        {
                            columnsWidth.Add(DataGridView.Columns[i].Width);
                        }
                        DataGridView.AutoSizeColumnsMode = 
                            DataGridViewAutoSizeColumnsMode.None;
                        for (int i = 0; i < columnsWidth.Count; i++)
                        {
                            if (i == 2)
                            {
                                continue;
                            }
                            DataGridView.Columns[i].Width = columnsWidth[i];
                        }
                        DataGridView.Columns[2].Width =
                            (int)nComboboxAutoDropwdownWidth + 20;
                    }

                }
                // Text is set after the items are filled, so its setter can find the matching
                // item.
                if (this.Value != null)
                   cbEditCtrl.Text = this.Value.ToString();
                return;
            }

            var cbCheckedEditCtrl = this.DataGridView.EditingControl as GridViewCheckedComboboxEditingControl;
            if (cbCheckedEditCtrl != null)
            {
                var gvcCol = OwningColumn as GridViewComboboxColumn;

                if (null != gvcCol)
                {
                    gvcCol.CallFillComboboxData(rowIndex, gvcCol.Index, cbCheckedEditCtrl);

                    var gr = System.Drawing.Graphics.FromHwnd(cbCheckedEditCtrl.Handle);
                    float nComboboxAutoDropwdownWidth = cbCheckedEditCtrl.Items.Cast<CcBoxItem>()
                        .Select(cbItem => gr.MeasureString(cbItem.Name, cbCheckedEditCtrl.Font))
                        .Select(nTextWidth => nTextWidth.Width)
                        .Concat(new float[] {Size.Width})
                        .Max();

                    // The padding doubles when there are more items than the 16 the list shows at
                    // once.
                    int nDropDownButtonWidth = 20;

                    if(cbCheckedEditCtrl.Items.Count > 16)
                    {
                        nDropDownButtonWidth = 40;
                    }

                    cbCheckedEditCtrl.DropDownWidth = (int)nComboboxAutoDropwdownWidth + nDropDownButtonWidth;
                    cbCheckedEditCtrl.MaxDropDownItems = 16;

                    // In this branch column 2 is sized to the measured text of the cell value plus
                    // 20, not to the drop-down width.
                    if (this.Value!=null)
                    {
                        float checkedComboBoxTextWidth =
                        gr.MeasureString(this.Value.ToString(), cbCheckedEditCtrl.Font).Width;

                        if ((int)checkedComboBoxTextWidth + 20 > DataGridView.Columns[2].Width)
                        {
                            List<int> columnsWidth = new List<int>();

                            for (int i = 0; i < DataGridView.Columns.Count; i++)
                            {
                                columnsWidth.Add(DataGridView.Columns[i].Width);
                            }

                            DataGridView.AutoSizeColumnsMode =
                                DataGridViewAutoSizeColumnsMode.None;

                            for (int i = 0; i < columnsWidth.Count; i++)
                            {
                                if (i == 2)
                                {
                                    continue;
                                }
                                DataGridView.Columns[i].Width = columnsWidth[i];
                            }
                            DataGridView.Columns[2].Width =
                                (int) checkedComboBoxTextWidth + 20;
                        }
                    }
                }

                if (this.Value != null)
                {
                    cbCheckedEditCtrl.Text = this.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Each row's column data decides the editor. If there is no GridViewComboboxColumn, or the
        /// data reports no combobox, a plain text box is used.
        /// </summary>
        public override Type EditType
        {
            get
            {
                var bRet = false;
                var bChecked = false;

                var gvcCol = OwningColumn as GridViewComboboxColumn;

                if (null != gvcCol)
                    bRet = gvcCol.CallHasCombobox(OwningRow.Index, gvcCol.Index, out bChecked);

                if (bRet)
                {
                    if (bChecked)
                        return typeof(GridViewCheckedComboboxEditingControl);

                    return typeof(GridViewComboboxEditingControl);
                }

                return typeof(DataGridViewTextBoxEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
