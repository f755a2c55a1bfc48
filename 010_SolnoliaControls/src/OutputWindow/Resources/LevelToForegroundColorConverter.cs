/*
 * WPF value converters that colour log entries by LogLevel: one picks the text brush and the other
 * the background brush, from colours held statically on OutputWindowViewModel. Values that are not
 * a LogLevel, including null, and levels without a case fall back to black text on white. Both
 * work one way only, and ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

using Solnolia.Common.LoggerClient;
using Solnolia.Controls.OutputWindow.ViewModels;

namespace Solnolia.Controls.OutputWindow.Resources
{
    public class LevelToForegroundColorConverter : IValueConverter
    {
        //---------------------------------------------------------
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is LogLevel)
            {
                // Only Error, Warning and Info get their own text colour; ServerResponse and other
                // levels stay black.
                switch ((LogLevel)value)
                {
                    case LogLevel.Error:   return new SolidColorBrush(OutputWindowViewModel.ErrorColorFG);
                    case LogLevel.Warning: return new SolidColorBrush(OutputWindowViewModel.WarningColorFG);
                    case LogLevel.Info:    return new SolidColorBrush(OutputWindowViewModel.InfoColorFG);
                }
            }

            // A new brush is created on every call.
            return new SolidColorBrush(System.Windows.Media.Colors.Black);
        }

        //---------------------------------------------------------
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings using this converter must be one-way, since writing back throws.
            throw new NotImplementedException();
        }
    }

    public class LevelToBackgroundColorConverter : IValueConverter
    {
        //---------------------------------------------------------
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is LogLevel)
            {
                // Info, ServerResponse and InternalPacketInfo share the info background, whereas
                // the foreground converter leaves the latter two black.
                switch ((LogLevel)value)
                {
                    case LogLevel.Error:   return new SolidColorBrush(OutputWindowViewModel.ErrorColorBG);
                    case LogLevel.Warning: return new SolidColorBrush(OutputWindowViewModel.WarningColorBG);
                    case LogLevel.Info:
                    case LogLevel.ServerResponse:
                    case LogLevel.InternalPacketInfo:
                        return new SolidColorBrush(OutputWindowViewModel.InfoColorBG);
                }
            }

            // Fallback for non-LogLevel values and unlisted levels.
            return new SolidColorBrush(System.Windows.Media.Colors.White);
        }

        //---------------------------------------------------------
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
