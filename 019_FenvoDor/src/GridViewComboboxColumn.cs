/*
 * Provides a grid column that uses GridViewComboboxCell and passes each per-cell question to the
 * IComboboxData given at construction. When that object is null, it falls back to defaults: no
 * items are filled, no cell has a combobox, and the style is DropDownList.
 */
using System.Windows.Forms;

namespace FenvoDor
{
    public class GridViewComboboxColumn : DataGridViewColumn
    {
        private readonly IComboboxData _comboboxData;

        public GridViewComboboxColumn(IComboboxData comboData) : base(new GridViewComboboxCell())
        {
            _comboboxData = comboData;
        }

        public void CallFillComboboxData(int nRowIndex, int nColIndex, object comboBox)
        {
            _comboboxData?.FillComboboxData(nRowIndex, nColIndex, comboBox);
        }

        public bool CallHasCombobox(int nRowIndex, int nColIndex, out bool bCheckedCombobox)
        {
            var bRet = false;
            bCheckedCombobox = false;

            // bCheckedCombobox stays false unless the data object sets it.
            if (_comboboxData != null)
                bRet = _comboboxData.HasCombobox(nRowIndex, nColIndex, out bCheckedCombobox);

            return bRet;
        }

        public ComboBoxStyle CallGetComboboxDropDownStyle(int nRowIndex, int nColIndex)
        {
            var eRet = ComboBoxStyle.DropDownList;

            if (null != _comboboxData)
                eRet = _comboboxData.GetComboboxDropDownStyle(nRowIndex, nColIndex);

            return eRet;
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Ensure that the cell used for the template is a GridViewComboboxCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(GridViewComboboxCell)))
                {
                    throw new System.InvalidCastException("Must be a GridViewComboboxCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
