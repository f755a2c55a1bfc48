/*
 * Maps a MotionMessage.MessageType to a text brush. Device manager errors, drive warnings, and MC
 * log, process and user errors share a dark red. Drive errors use plain red, the three message
 * types share a dark blue, and log info is black. Non-MessageType input and unlisted values fall
 * back to black.
 */
using static Solnolia.Motion.Data.MotionMessage;
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Solnolia.Motion.Setup.View.Wpf.Resources
{
    public class MessageTypeToBrushConverter : IValueConverter
    {
        /// <summary>
        /// Each instance creates these brushes once, and every case that maps to a brush gets that
        /// same object.
        /// </summary>
        private readonly Brush BrushError = new SolidColorBrush(Color.FromRgb(187, 0, 51));
        private readonly Brush BrushMessage = new SolidColorBrush(Color.FromRgb(0, 102, 153));
        private readonly Brush BrushInfo = Brushes.Black;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is MessageType)
            {
                switch ((MessageType)value)
                {
                    case MessageType.DeviceManagerError:
                        return BrushError;
                    // Only drive errors use the stock Red, which differs from the dark red in
                    // BrushError.
                    case MessageType.DriveError:
                        return Brushes.Red;
                    case MessageType.DriveMessage:
                        return BrushMessage;
                    case MessageType.DriveWarning:
                        return BrushError;
                    case MessageType.MCLogError:
                        return BrushError;
                    case MessageType.MCLogInfo:
                        return BrushInfo;
                    case MessageType.MCProcessError:
                        return BrushError;
                    case MessageType.MCProcessMessage:
                        return BrushMessage;
                    case MessageType.MCUserError:
                        return BrushError;
                    case MessageType.MCUserMessage:
                        return BrushMessage;
                }
            }

            return BrushInfo;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A two-way binding would throw here, so only one-way bindings may use this converter.
            throw new NotSupportedException();
        }
    }
}
