/*
 * Grid user control that lets an editor open only for writable Value cells. Its ShowingEditor
 * handler allows editing just for RW, non-BOOL PDO or SDO rows and cancels it for every other
 * cell.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;

namespace FenvoDor.EtherCatJX4.Common.View
{
    /// <summary>
    /// Interaktionslogik für JX4ModuleGridView.xaml
    /// </summary>
    public partial class JX4ModuleGridView : UserControl, IJX4ModuleGridView
    {
        public JX4ModuleGridView()
        {
            InitializeComponent();
        }

        private void TableView_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            if (e.Column.FieldName == "Value")
            {
                string accesType = null;
                EtherCatDataType datatype = 0;
                // A row missing AccessType or Type keeps accesType null and stays read-only. The
                // SDO view is checked before the PDO one.
                if (e.Row is ISdoItemViewModel sdo && sdo.AccessType != null && sdo.Type != null)
                {
                    accesType = sdo.AccessType;
                    datatype = sdo.Type.DataType;
                }
                else if (e.Row is IPdoItemViewModel pdo && pdo.AccessType != null && pdo.Type != null)
                {
                    accesType = pdo.AccessType;
                    datatype = pdo.Type.DataType;
                }

                // The match is exact and case-sensitive, so "rw" or "R" falls through to the
                // cancel below.
                if (accesType == "RW" && datatype != EtherCatDataType.BOOL)
                {
                    e.Cancel = false;
                    e.Handled = true;
                    return;
                }
            }

            e.Cancel = true; // disable editiing
        }
    }
}
