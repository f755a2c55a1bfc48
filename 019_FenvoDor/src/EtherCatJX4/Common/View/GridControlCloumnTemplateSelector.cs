/*
 * Describes grid columns and picks each column's header template by its ColumnType. A
 * GridControlColumn keeps the header and field name it was created with, while its type and width
 * settings can change afterwards. The selector maps Default and Hexadecimal to their templates.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.EtherCatJX4.Common.View
{
    /// <summary>
    /// Column description for the grid; Header and FieldName are fixed when the column is created.
    /// </summary>
    public class GridControlColumn : BindableBase, IGridControlColumn
    {
        public GridControlColumn(string header, string fieldName)
        {
            Header = header;
            FieldName = fieldName;
        }

        /// <summary>
        /// Type, Width and MinWidth are plain auto-properties, so changing them raises no change
        /// notification.
        /// </summary>
        public ColumnType Type { get; set; }
        public string Header { get; }
        public string FieldName { get; }
        public GridColumnWidth Width { get; set; }
        public double MinWidth { get; set; }
    }

    public class GridControlColumnTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultColumnTemplate { get; set; }
        public DataTemplate HexadecimalColumnTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if(item is GridControlColumn col)
            {
                // Items that are not a GridControlColumn get null, and so does any ColumnType
                // other than Default or Hexadecimal.
                switch (col.Type)
                {
                    case ColumnType.Default:
                        return DefaultColumnTemplate;
                    case ColumnType.Hexadecimal:
                        return HexadecimalColumnTemplate;
                    default:
                        return null;
                }
            }
            return null;
        }
    }
}
