/*
 * Maps a JetConnectionState to a background brush: white when offline, light red when broken, pale
 * cream when online. Null, other types and unlisted enum values fall back to the offline white.
 */
using System;
using System.Windows.Data;
using Solnolia.Common.Jet32;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Solnolia.Motion.Setup.View.Wpf.Resources
{
    public class ConnectionStateToBackgroundBrushConverter : IValueConverter
    {
        /// <summary>
        /// Each converter instance creates these brushes once and returns the same objects on every
        /// conversion.
        /// </summary>
        private readonly Brush BrushOffline = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        private readonly Brush BrushBroken = new SolidColorBrush(Color.FromRgb(255, 192, 192));
        private readonly Brush BrushOnline = new SolidColorBrush(Color.FromRgb(255, 240, 204));

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is JetConnectionState)
            {
                switch ((JetConnectionState)value)
                {
                    case JetConnectionState.Offline:
                        return BrushOffline;
                    case JetConnectionState.Broken:
                        return BrushBroken;
                    case JetConnectionState.Online:
                        return BrushOnline;
                }
            }

            return BrushOffline;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A two-way binding would throw NotSupportedException on write-back, so only one-way
            // bindings may use this converter.
            throw new NotSupportedException();
        }
    }
}
