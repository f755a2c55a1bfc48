/*
 * Picks the sub-module cell template for a non-null string value in a row without a source device,
 * and the default template for every other cell.
 */
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.EtherCat.Diagnosis.ViewModel
{
    public class GridCellNameTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultCellTemplate { get; set; }

        public DataTemplate SubModuleCellTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var editGridCellData = item as EditGridCellData;

            if (editGridCellData != null)
            {
                object cellValue = editGridCellData.Value;

                if (cellValue != null)
                {
                    // Direct cast: a row that is neither null nor a vmSubDeviceItem throws
                    // InvalidCastException here, unlike the safe cast in the checkbox selector.
                    var subDeviceItem = (vmSubDeviceItem)((GridCellData)item).Row;
                    if ((subDeviceItem != null) && (subDeviceItem.IsECatSubDevice == false) && (cellValue is string) && (SubModuleCellTemplate != null))
                    {
                        return SubModuleCellTemplate;
                    }
                }
            }

            return DefaultCellTemplate;
        }
    }
}
