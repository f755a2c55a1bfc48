/*
 * Chooses the cell editor for a grid row bound to an ObservableWatch. It returns the
 * ComboBoxForceType template from the container's resources when the watch name parses as an
 * integer, or when the watch is both resolved and dereferenced. In every other case, including
 * rows that are not watches, it returns null.
 */
using Solnolia.JetLiveView.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Solnolia.JetLiveView.View
{
    public class DataTypeColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            DevExpress.Xpf.Grid.EditGridCellData editGridCell = (DevExpress.Xpf.Grid.EditGridCellData)item;
            ObservableWatch observableWatch = editGridCell.RowData.Row as ObservableWatch;

            if (observableWatch == null)
                return null;

            DataTemplate comboBoxForceType = (DataTemplate)((FrameworkElement)container).FindResource("ComboBoxForceType");

            bool isNumeric = Int32.TryParse(observableWatch.Name, out _);

            return isNumeric || (observableWatch.Resolved == true && observableWatch.Derefed == true) ? comboBoxForceType : null;
        }
    }
}
