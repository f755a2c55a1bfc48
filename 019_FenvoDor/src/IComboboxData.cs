using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// Source that GridViewComboboxColumn asks, per row and column, whether and how a cell is edited with a combo box
    /// (implemented by ControllerSetupPage).
    /// </summary>
    public interface IComboboxData
    {
        void FillComboboxData(int nRowIndex, int nColIndex, object comboBox);
        bool HasCombobox(int nRowIndex, int nColIndex, out bool bCheckedCombobox);
        ComboBoxStyle GetComboboxDropDownStyle(int nRowIndex, int nColIndex);
    }
}
