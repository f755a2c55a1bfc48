/*
 * Supplies a ListView view mode whose item container style, item template and item size live in
 * dependency properties borrowed from ItemsControl and WrapPanel, while its look comes from a
 * style located through a component resource key.
 */
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.EtherCatJX4.Master.View
{
    internal class TopologieListView : ViewBase
    {
        /// <summary>
        /// AddOwner reuses the existing ItemsControl properties and their metadata instead of
        /// registering new ones, so setters and bindings act as they do on an ItemsControl.
        /// </summary>
        public static readonly DependencyProperty ItemContainerStyleProperty = ItemsControl.ItemContainerStyleProperty.AddOwner(typeof(TopologieListView));
        public static readonly DependencyProperty ItemTemplateProperty = ItemsControl.ItemTemplateProperty.AddOwner(typeof(TopologieListView));

        public static readonly DependencyProperty ItemWidthProperty = WrapPanel.ItemWidthProperty.AddOwner(typeof(TopologieListView));
        public static readonly DependencyProperty ItemHeightProperty = WrapPanel.ItemHeightProperty.AddOwner(typeof(TopologieListView));

        public Style ItemContainerStyle
        {
            get => (Style) GetValue(ItemContainerStyleProperty);
            set => SetValue(ItemContainerStyleProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate) GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public double ItemWidth
        {
            get => (double) GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }

        public double ItemHeight
        {
            get => (double) GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        /// <summary>
        /// Built from GetType(), so a derived view would look up its own type; the style resource
        /// must be declared with the same type and id to be applied.
        /// </summary>
        protected override object DefaultStyleKey => new ComponentResourceKey(GetType(), "myTopologieListView");
    }
}
