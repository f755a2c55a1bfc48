namespace FenvoDor.EtherCat.Diagnosis.Converter
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    using FenvoDor.EtherCat.Diagnosis.ViewModel;

    using RASClient.Contracts.Enums;

    /// <summary>
    /// Converts an instance of type <see cref="StateOfEtherCat"/> to a <see cref="SolidColorBrush"/>
    /// </summary>
    public class StateOfEtherCatToColorConverter : IValueConverter
    {
        /// <summary>
        /// Converts <paramref name="value"/> to a <see cref="SolidColorBrush"/>
        /// </summary>
        /// <param name="value">The <see cref="StateOfEtherCat"/> to convert.</param>
        /// <param name="targetType">The target type of the <paramref name="value"/>.</param>
        /// <param name="parameter">Any parameters to change the conversion.</param>
        /// <param name="culture">The <see cref="CultureInfo"></see> for the conversion.</param>
        /// <returns>The <paramref name="value"/> as <see cref="SolidColorBrush"/></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Accepts either a whole subdevice item or a bare state. For an item, its State is
            // used below.
            if (value is vmSubDeviceItem subDeviceItem)
            {
                // only show the state indicator for the EtherCat Slave devices
                if (!subDeviceItem.IsECatSubDevice)
                {
                    // Items that are not EtherCAT subdevices get no state colour.
                    return Brushes.Transparent;
                }

                value = subDeviceItem.State;
            }

            // Returns the fallback colour for values that are not enums or not defined in
            // StateOfEtherCat, so a cast here never throws.
            if (value != null && value.GetType().IsEnum && Enum.IsDefined(typeof(StateOfEtherCat), value))
            {
                switch ((StateOfEtherCat)value)
                {
                    case StateOfEtherCat.Init:
                        return Brushes.Gray;
                    case StateOfEtherCat.PreOperational:
                        return Brushes.Orange;
                    case StateOfEtherCat.Operational:
                        return Brushes.Green;
                    case StateOfEtherCat.SafeOperational:
                        // SafeOperational uses the same colour as PreOperational. Both are
                        // in-between states, short of Operational.
                        return Brushes.Orange;
                    case StateOfEtherCat.NonEtherCatDevice:
                        return Brushes.WhiteSmoke;
                    default:
                        return Brushes.Transparent;
                }
            }
            else if (value is SolidColorBrush)
            {
                return value;
            }

            // null and any unknown input end here, so the converter never returns null.
            return Brushes.Transparent;
        }

        /// <summary>
        /// Reverses the conversion of <paramref name="value"/> to a <see cref="SolidColorBrush"/>
        /// <para>This one always throws a <see cref="NotImplementedException"/></para>
        /// </summary>
        /// <param name="value">The <see cref="SolidColorBrush"/> to convert.</param>
        /// <param name="targetType">The target type of the <paramref name="value"/>.</param>
        /// <param name="parameter">Any parameters to change the conversion.</param>
        /// <param name="culture">The <see cref="CultureInfo"></see> for the conversion.</param>
        /// <returns>The <paramref name="value"/> as <see cref="SolidColorBrush"/></returns>
        /// <exception cref="NotImplementedException">Thrown in any case.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding must be one-way, because a two-way binding would throw here.
            throw new System.NotImplementedException();
        }
    }
}
