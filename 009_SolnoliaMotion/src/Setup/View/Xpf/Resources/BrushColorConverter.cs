/*
 * Turns an OperatingMode or OperatingState value into a status brush for one-way WPF bindings.
 * Error states give red, the active or enabled states give green, and the intermediate states give
 * orange. Inactive values, unmatched values, null and any other type give the OfflineGray colour.
 * ConvertBack throws, so bindings that use this converter must not write back.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Solnolia.Controls.Colors;
using Solnolia.Motion.McxProxy;

namespace Solnolia.Motion.Setup.View.Xpf.Resources
{
    public class BrushColorConverter : IValueConverter
    {
        /// <summary>
        /// Each call builds a new SolidColorBrush, so two results are never the same instance even
        /// for the same input.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // OperatingMode is tested before OperatingState, and each branch returns, so at most
            // one switch runs.
            if (value is OperatingMode)
            {
                var mode = (OperatingMode)value;
                switch (mode)
                {
                    case OperatingMode.Inactive:
                        return new SolidColorBrush(JetColors.FlatUI.OfflineGray);
                    case OperatingMode.Normal:
                        return new SolidColorBrush(Colors.Green);
                    case OperatingMode.Buffered:
                        return new SolidColorBrush(Colors.Green);
                    case OperatingMode.Extern:
                        return new SolidColorBrush(Colors.Green);
                    case OperatingMode.Error:
                        return new SolidColorBrush(Colors.Red);
                    // GantryFollower, ActiveInTechno and ActiveInGeo share orange, which sets them
                    // apart from the green Normal, Buffered and Extern modes.
                    case OperatingMode.GantryFollower:
                        return new SolidColorBrush(Colors.Orange);
                    case OperatingMode.ActiveInTechno:
                        return new SolidColorBrush(Colors.Orange);
                    case OperatingMode.ActiveInGeo:
                        return new SolidColorBrush(Colors.Orange);
                    // A mode value not listed above is shown like Inactive.
                    default:
                        return new SolidColorBrush(JetColors.FlatUI.OfflineGray);
                }

            }

            // Reached only when value is not an OperatingMode.
            if (value is OperatingState)
            {
                var state = (OperatingState)value;
                switch (state)
                {
                    case OperatingState.Inactive:
                        return new SolidColorBrush(JetColors.FlatUI.OfflineGray);
                    // Disabled and Suspended both show orange, while errors show red whether the
                    // state is enabled or disabled.
                    case OperatingState.Disabled:
                        return new SolidColorBrush(Colors.Orange);
                    case OperatingState.Enabled:
                        return new SolidColorBrush(Colors.Green);
                    case OperatingState.EnabledRunning:
                        return new SolidColorBrush(Colors.Green);
                    case OperatingState.Suspended:
                        return new SolidColorBrush(Colors.Orange);
                    case OperatingState.EnabledError:
                        return new SolidColorBrush(Colors.Red);
                    case OperatingState.DisabledError:
                        return new SolidColorBrush(Colors.Red);
                    default:
                        return new SolidColorBrush(JetColors.FlatUI.OfflineGray);
                }
            }

            // Null and values of any other type end up here with the same gray as Inactive.
            return new SolidColorBrush(JetColors.FlatUI.OfflineGray);
        }

        /// <summary>
        /// This throws NotImplementedException, so a TwoWay or OneWayToSource binding using this
        /// converter fails when the target pushes a value back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
