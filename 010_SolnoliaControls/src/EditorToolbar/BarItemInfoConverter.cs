/*
 * A binding converter that is also a markup extension, so XAML can use it inline without declaring
 * a resource. It reports whether the bound value is a BarButtonItem.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

using DevExpress.Xpf.Bars;

namespace Solnolia.Controls.EditorToolbar
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class BarItemInfoConverter : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Any other value, including null, yields false; the result is a boxed bool.
            return value is BarButtonItem;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Each use in markup gets its own new instance.
            return new BarItemInfoConverter();
        }
    }
}
