using System;
using System.Globalization;
using System.Windows.Data;
using Solnolia.Motion.McxProxy;

namespace Solnolia.Motion.Setup.View.Xpf.Resources
{
    /// <summary>
    /// The status items of the axis group toolbar (AxisGroupSetup): the raw operating mode/state value
    /// of the controller as its enum (coloured by BrushColorConverter) or as its text. A value that is
    /// no member (e.g. -1 offline) gives null or an empty text.
    /// </summary>
    public class OperatingModeToEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is int i && Enum.IsDefined(typeof(OperatingMode), i) ? (object)(OperatingMode)i : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    public class OperatingModeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is int i && Enum.IsDefined(typeof(OperatingMode), i) ? Enum.GetName(typeof(OperatingMode), i) : string.Empty;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    public class OperatingStateToEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is int i && Enum.IsDefined(typeof(OperatingState), i) ? (object)(OperatingState)i : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    public class OperatingStateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is int i && Enum.IsDefined(typeof(OperatingState), i) ? Enum.GetName(typeof(OperatingState), i) : string.Empty;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
