/*
 * Toolbar edit item whose editor is a SearchControl with zero margin and padding, 150 units wide,
 * and whose search text follows the item's EditValue.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Data;

namespace FenvoDor.EtherCatJX4.Common.View
{
    class BarSearchItem : BarEditItem
    {
        public BarSearchItem()
            : base()
        {
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(SearchControl));
            factory.SetValue(FrameworkElement.MarginProperty, new Thickness(0));
            factory.SetValue(SearchControl.PaddingProperty, new Thickness(0));

            // The binding has no explicit source, so EditValue is looked up on the editor's data
            // context.
            factory.SetBinding(SearchControl.SearchTextProperty, new Binding("EditValue"));

            EditTemplate = new DataTemplate() { VisualTree = factory };
            EditWidth = 150;
        }
    }
}
