/*
 * Picks the template for a grid cell. Value cells of PDO or SDO rows get a boolean or numeric
 * template, chosen by their data type, and every other cell gets the default one. The three
 * templates are set from outside, and a template left null is skipped.
 */
using DevExpress.Xpf.Grid;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.EtherCatJX4.Common.View
{
    public class GridCellTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultCellTemplate { get; set; }
        public DataTemplate BooleanCellTemplate { get; set; }
        public DataTemplate NumericCellTemplate { get; set; }


        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            // Only cells with a column go further. The pattern on Row always matches, so a null
            // row is caught by the type tests below.
            if (item is EditGridCellData editGridCellData && editGridCellData.Row is var row && editGridCellData.Column is var column && column != null)
            {
                var fieldName = column.FieldName;

                if ((row is IPdoItemViewModel && fieldName == "Value") || (row is ISdoItemViewModel && fieldName == "Value"))
                {
                    // The SDO view is tried first. A row without type info leaves type null, every
                    // comparison below fails, and the default template is returned.
                    var type = (row as ISdoItemViewModel)?.Type ?? (row as IPdoItemViewModel)?.Type;


                    // When BooleanCellTemplate is set, a BOOL or BIT to BIT8 field gets it before
                    // the numeric check is tried.
                    if (BooleanCellTemplate != null && (type?.DataType == EtherCatDataType.BOOL || type?.DataType == EtherCatDataType.BIT || type?.DataType == EtherCatDataType.BIT1 || type?.DataType == EtherCatDataType.BIT2 || type?.DataType == EtherCatDataType.BIT3 || type?.DataType == EtherCatDataType.BIT4 || type?.DataType == EtherCatDataType.BIT5 || type?.DataType == EtherCatDataType.BIT6 || type?.DataType == EtherCatDataType.BIT7 || type?.DataType == EtherCatDataType.BIT8))
                    {
                        return BooleanCellTemplate;
                    }

                    if (NumericCellTemplate != null && (type?.StxType == StxType.BYTE || type?.StxType == StxType.WORD || type?.StxType == StxType.INT8 || type?.StxType == StxType.INT16 || type?.StxType == StxType.INT32 || type?.StxType == StxType.BOOL || type?.StxType == StxType.FLOAT || type?.StxType == StxType.BIT))
                    {
                        return NumericCellTemplate;
                    }
                }
            }

            return DefaultCellTemplate;
        }
    }
}
