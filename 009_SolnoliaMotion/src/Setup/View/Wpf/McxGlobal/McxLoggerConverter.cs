/*
 * WPF value converters that map a bound value to a brush or a margin for the logger display.
 * BoolToColorBrush builds both of its brushes once in the constructor: the given color for true
 * and a dimmed, partly transparent copy for false. Its three subclasses only fix that color. The
 * line-background and header-foreground converters choose between two fixed brushes, and
 * HeightToMarginConverter turns a double into a top margin. Every converter works one way only,
 * since ConvertBack throws or returns null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Solnolia.Motion.Setup.View.Wpf.McxGlobal
{
    public abstract class BoolToColorBrush : IValueConverter
    {
        protected BoolToColorBrush(Color color)
        {
            const double f = 0.35;
            // Each channel is scaled by 0.35 and the byte cast truncates, and alpha is set to 0xC0
            // (192 of 255); for example Red (255,0,0) becomes (89,0,0) because 255 × 0.35 = 89.25.
            Color colorInactive = Color.FromArgb(0xC0, (byte) (color.R * f), (byte) (color.G * f), (byte) (color.B * f));
            _brushActive = new SolidColorBrush(color);
            _brushInactive = new SolidColorBrush(colorInactive);
        }

        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            // A null or non-bool input counts as false, so it gets the dimmed brush.
            if (!(o as bool?).GetValueOrDefault())
                return _brushInactive;
            return _brushActive;
        }

        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        readonly SolidColorBrush _brushActive;
        readonly SolidColorBrush _brushInactive;
    }

    public class BoolToGreenBrush : BoolToColorBrush
    {
        public BoolToGreenBrush() : base(Colors.LawnGreen) {}
    }

    public class BoolToRedBrush : BoolToColorBrush
    {
        public BoolToRedBrush() : base(Colors.Red) {}
    }

    public class BoolToYellowBrush : BoolToColorBrush
    {
        public BoolToYellowBrush() : base(Colors.Gold) {}
    }

    public class BoolToLineBackground : IValueConverter
    {
        private readonly SolidColorBrush _brushStandard;
        private readonly SolidColorBrush _brushError;

        public BoolToLineBackground()
        {
            Color colorInactive = Color.FromRgb(0xFF, 0xCC, 0xCC);
            _brushStandard = new SolidColorBrush(Colors.Gainsboro);
            _brushError = new SolidColorBrush(colorInactive);
        }
        
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            // True selects the pale red error brush; false, null or a non-bool value gets
            // Gainsboro.
            if (!(o as bool?).GetValueOrDefault())
                return _brushStandard;
            return _brushError;
        }

        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class BoolToHeaderForeground : IValueConverter
    {
        private readonly SolidColorBrush _brushStandard;
        private readonly SolidColorBrush _brushError;

        public BoolToHeaderForeground()
        {
            _brushStandard = new SolidColorBrush(Colors.Black);
            _brushError = new SolidColorBrush(Colors.Red);
        }
        
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            if (!(o as bool?).GetValueOrDefault())
                return _brushStandard;
            return _brushError;
        }

        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class HeightToMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value is unboxed as double, so any other boxed type throws
            // InvalidCastException; null falls back to the default Thickness top of 0, and 24.0
            // yields Thickness(0, 24, 0, 0).
            return new Thickness(0, value != null ? (double)value : new Thickness().Top, 0, 0);
        }

        /// <summary>
        /// Returns null here instead of throwing, unlike the brush converters.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => null;
    }
}
