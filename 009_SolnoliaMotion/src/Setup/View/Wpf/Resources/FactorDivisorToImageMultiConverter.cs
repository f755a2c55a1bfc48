/*
 * Multi-value converter that picks a gear image by comparing two integers. The sign of the
 * comparison keys a map of three bitmaps, so equal values and a larger first value share the same
 * image. Input that is not two Int32 values yields null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace Solnolia.Motion.Setup.View.Wpf.Resources
{
    [ContentProperty("Converter")]
    public class FactorDivisorToImageMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// Built once per converter instance and keyed by -1, 0 and 1 only.
        /// </summary>
        private readonly Dictionary<Int32, BitmapImage> imageMap = new Dictionary<Int32, BitmapImage>()
        {
            { -1, new BitmapImage(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Wpf/Resources/Gear_SL.png")) },
            {  0, new BitmapImage(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Wpf/Resources/Gear_LS.png")) },
            {  1, new BitmapImage(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Wpf/Resources/Gear_LS.png")) },
        };

        public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture)
        {
            // Fewer than two values, or any value that is not a boxed Int32 (for example an unset
            // value), falls through to null.
            if (values != null && values.Length > 1 && values[0] is Int32 && values[1] is Int32)
            {
                var lhs = (Int32)values[0];
                var rhs = (Int32)values[1];
                // CompareTo only promises a sign, so Math.Sign keeps the key within -1..1.
                // Example: 2 against 5 gives -1, 5 against 2 gives 1, and 4 against 4 gives 0.
                var key = Math.Sign(lhs.CompareTo(rhs));
                return imageMap[key];
            }

            return null;
        }

        public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
