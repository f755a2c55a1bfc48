/*
 * Picks the boolean cell template for a non-null bool value in a device row, meaning a row with a
 * source, and the default template for every other cell.
 */
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.EtherCat.Diagnosis.ViewModel
{
    public class GridCellCheckboxTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultCellTemplate { get; set; }

        public DataTemplate BooleanCellTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var editGridCellData = item as EditGridCellData;

            if (editGridCellData != null)
            {
                object cellValue = editGridCellData.Value;

                if (cellValue != null)
                {
                    // A safe cast, so rows of other types fall back to the default template; a
                    // missing BooleanCellTemplate does the same.
                    var vmSubDeviceItem = ((GridCellData)item).Row as vmSubDeviceItem;
                    if ((vmSubDeviceItem != null) && (vmSubDeviceItem.IsECatSubDevice == true) && (cellValue is bool) && (BooleanCellTemplate != null))
                    {
                        return BooleanCellTemplate;
                    }
                }
            }

            return DefaultCellTemplate;
        }
    }
}
