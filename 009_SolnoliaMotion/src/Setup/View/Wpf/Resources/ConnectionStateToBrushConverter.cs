/*
 * Maps a JetConnectionState to an indicator brush: transparent when offline, red when broken,
 * green-yellow when online. Non-state input and unlisted enum values also give transparent, so the
 * indicator shows nothing.
 */
using System;
using System.Windows.Data;
using Solnolia.Common.Jet32;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Solnolia.Motion.Setup.View.Wpf.Resources
{
    public class ConnectionStateToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is JetConnectionState)
            {
                switch ((JetConnectionState)value)
                {
                    case JetConnectionState.Offline:
                        return Brushes.Transparent;
                    case JetConnectionState.Broken:
                        return Brushes.Red;
                    case JetConnectionState.Online:
                        return Brushes.GreenYellow;
                }
            }

            return Brushes.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings work; write-back throws NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
