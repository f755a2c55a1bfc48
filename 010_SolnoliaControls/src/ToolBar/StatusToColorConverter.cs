/*
 * Maps a JetConnectionState to a brush for bindings: Open gives OnlineGreen, Broken gives
 * ConnectionBrokenRed and Closed gives OfflineGray.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Solnolia.Common.Jet32;
using Solnolia.Controls.Colors;

namespace Solnolia.Controls.ToolBar
{
    public class StatusToColorConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other state value, null, or a value of another type falls through to
            // OfflineGray, so Convert never returns null.
            if (value is JetConnectionState)
            {
                var state = (JetConnectionState)value;
                switch (state)
                {
                    case JetConnectionState.Open:
                        // A new brush is created on each call.
                        return new SolidColorBrush(JetColors.FlatUI.OnlineGreen);

                    case JetConnectionState.Broken:
                        return new SolidColorBrush(JetColors.FlatUI.ConnectionBrokenRed);

                    case JetConnectionState.Closed:
                        return new SolidColorBrush(JetColors.FlatUI.OfflineGray);
                }
            }
            return new SolidColorBrush(JetColors.FlatUI.OfflineGray);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
