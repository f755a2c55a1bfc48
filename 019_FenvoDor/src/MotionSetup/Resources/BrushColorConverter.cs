/*
 * One-way WPF value converter that turns an MCX OperatingMode or OperatingState into a status
 * brush. A fixed set of values gets green, the rest of each enum gets gray, and any other input
 * gets null.
 */
namespace FenvoDor.MotionSetup.Resources
{
    using System;
    using System.Globalization;
    using Solnolia.Motion.McxProxy;

    using System.Windows.Data;
    using System.Windows.Media;
    public class BrushColorConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is OperatingMode)
            {
                // The eight listed modes map to green and every other mode maps to gray. Each call
                // creates a new brush.
                switch ((OperatingMode)value)
                {
                    case OperatingMode.StoppingToNotReady:
                    case OperatingMode.Stopping:
                    case OperatingMode.Error:
                    case OperatingMode.ErrorStop:
                    case OperatingMode.Diagnostic:
                    case OperatingMode.SwitchActValueBoot:
                    case OperatingMode.Safety:
                    case OperatingMode.ShuttingDown:
                        return new SolidColorBrush(Colors.Green);
                    default:
                        return new SolidColorBrush(Colors.Gray);
                }
            }
            else if (value is OperatingState)
            {
                // States use their own list of seven green values, which is checked separately
                // from the mode list.
                switch ((OperatingState)value)
                {
                    case OperatingState.Moving:
                    case OperatingState.Standby:
                    case OperatingState.Homing:
                    case OperatingState.Stopped:
                    case OperatingState.Error:
                    case OperatingState.Deny:
                    case OperatingState.NotReferenced:
                        return new SolidColorBrush(Colors.Green);
                    default:
                        return new SolidColorBrush(Colors.Gray);
                }
            }

            // Null, or a value of any other type, yields null, so the binding target gets no
            // brush.
            return null;
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A brush cannot be mapped back to a mode or state, so only one-way bindings can use
            // this converter.
            throw new NotSupportedException();
        }
        #endregion
    }
}
