using Solnolia.Common.Jet32;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Data;

namespace Solnolia.Controls.Jet32
{
    /// <summary>
    /// Converts a <see cref="Status"/> to an image URI.
    /// </summary>
    public class StatusToImageConverter : IValueConverter
    {
        static StatusToImageConverter()
        {
            // Every Status value that Convert can receive needs an entry here, or the indexer
            // throws KeyNotFoundException.
            map = new Dictionary<Status, string>();
            // Ready and Running map to null so that no image is shown.
            map.Add(Status.Ready, null);
            map.Add(Status.Running, null);
            map.Add(Status.OK, CompareAndDownloadDialog.GetResourceUri("Resources/Success.png").ToString());
            map.Add(Status.Failed, CompareAndDownloadDialog.GetResourceUri("Resources/Failure.png").ToString());
        }

        private static readonly Dictionary<Status, string> map;

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null binding value is treated as Ready; a non-Status value makes the cast throw.
            Status lldbModuleStatus = o == null ? Status.Ready : (Status)o;
            return map[lldbModuleStatus];
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both converters are one-way; binding back to the source is not supported.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Converts a <see cref="Status"/> to a <see cref="Brush"/>.
    /// </summary>
    public class StatusToColorConverter : IValueConverter
    {
        static StatusToColorConverter()
        {
        }

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            Status lldbModuleStatus = o == null ? Status.Ready : (Status)o;
            // Only Failed is red; Ready, Running and OK all give green.
            return lldbModuleStatus == Status.Failed ? Brushes.Red : Brushes.Green;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
