/*
 * Combines a bool flag with the selected Kinematics3DChartButtonCommands value. The result is true
 * only when the flag is true and the command is Chart3D.
 */
using System;
using System.Windows.Data;
using Solnolia.Motion.Setup.View.Xpf.ViewModels;

namespace Solnolia.Motion.Setup.View.Xpf.Converters
{
    public class Is3DAndChart3DConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Length == 2)
            {
                if (values[0] is bool _is3D)
                {
                    if (values[1] is Kinematics3DChartButtonCommands _buttonClicked)
                        return _is3D && _buttonClicked == Kinematics3DChartButtonCommands.Chart3D;
                }
            }

            // Any other count or type of input gives false rather than null.
            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
