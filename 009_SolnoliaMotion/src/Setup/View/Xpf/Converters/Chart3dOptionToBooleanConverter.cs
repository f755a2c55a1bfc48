/*
 * Turns the selected Kinematics3DChartButtonCommands value into a bool telling whether it equals
 * the command passed as ConverterParameter, XORed with Invert.
 */
using System;
using System.Windows.Data;
using DevExpress.Xpf.Charts;
using Solnolia.Motion.Setup.View.Xpf.ViewModels;

namespace Solnolia.Motion.Setup.View.Xpf.Converters
{
    public class Chart3dOptionToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// When true, the match result is negated.
        /// </summary>
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType == typeof(bool) || targetType == typeof(bool?))
            {
                if (value is Kinematics3DChartButtonCommands _chartCommand)
                {
                    if (parameter is Kinematics3DChartButtonCommands _commandParam)
                        return (_chartCommand == _commandParam) ^ Invert;
                }
            }

            // A target type other than bool, or a value or parameter of another type, gives null
            // rather than false.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
