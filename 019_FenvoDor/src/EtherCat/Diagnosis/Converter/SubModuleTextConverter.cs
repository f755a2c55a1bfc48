namespace FenvoDor.EtherCat.Diagnosis.Converter
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;

    using DevExpress.Utils;

    using FenvoDor.EtherCat.Diagnosis.ViewModel;

    using RASClient.Contracts.Enums;

    /// <summary>
    /// Converts an instance of type <see cref="vmSubDeviceItem"/> to a text selected by the parameter
    /// </summary>
    public class SubModuleTextConverter : IValueConverter
    {
        /// <summary>
        /// Converts <paramref name="value"/> to a text selected by <paramref name="parameter"/>
        /// </summary>
        /// <param name="value">The <see cref="vmSubDeviceItem"/> to convert.</param>
        /// <param name="targetType">The target type of the <paramref name="value"/>.</param>
        /// <param name="parameter">Any parameters to change the conversion.</param>
        /// <param name="culture">The <see cref="CultureInfo"></see> for the conversion.</param>
        /// <returns>The <paramref name="value"/> as <see cref="string"/></returns>
        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // The parameter is upper-cased, so the XAML key is not case-sensitive. For example,
            // "Address" selects the ADDRESS case.
            var param = (parameter as string)?.ToUpper();
            // Anything other than a subdevice item, or a missing key, gives an empty text.
            if (!(value is vmSubDeviceItem subDeviceItem)
                || string.IsNullOrEmpty(param))
            {
                return string.Empty;
            }

            switch (param)
            {
                case "STATE.TEXT":
                    // Every field returns empty text for items that are not EtherCAT subdevices.
                    if (!subDeviceItem.IsECatSubDevice)
                    {
                        return "";
                    }

                    return ConvertStateToText(subDeviceItem.State);
                case "ADDRESS":
                    if (!subDeviceItem.IsECatSubDevice)
                    {
                        return "";
                    }

                    return subDeviceItem.Address;
                case "PRODUCTCODE":
                    if (!subDeviceItem.IsECatSubDevice)
                    {
                        return "";
                    }

                    return subDeviceItem.ProductCode;
                case "VENDORID":
                    if (!subDeviceItem.IsECatSubDevice)
                    {
                        return "";
                    }

                    return subDeviceItem.VendorId;
                case "WKC":
                    if (!subDeviceItem.IsECatSubDevice)
                    {
                        return "";
                    }

                    return subDeviceItem.WKC;
            }

            // An unknown key gives empty text.
            return "";
        }


        /// <summary>
        /// Gets a string representation of a state value
        /// </summary>
        /// <param name="value">the state</param>
        /// <returns>the string representation of the state</returns>
        private object ConvertStateToText(object value)
        {
            // Uses the same mapping as StateOfEtherCatToStringConverter.Convert but without a
            // prefix.
            if (value != null)
            {
                if (value is IEnumerable<StateOfEtherCat> states)
                {
                    var stateStringList = new List<string>();

                    foreach (StateOfEtherCat item in states)
                    {
                        stateStringList.Add(item.GetEnumItemDisplayText() ?? "???");
                    }

                    return stateStringList;
                }
                else if (Enum.IsDefined(typeof(StateOfEtherCat), value))
                {
                    return ((StateOfEtherCat)value).GetEnumItemDisplayText() ?? "";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reverses the conversion of <paramref name="value"/>
        /// <para>Not implemented.</para>
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type of the <paramref name="value"/>.</param>
        /// <param name="parameter">Any parameters to change the conversion.</param>
        /// <param name="culture">The <see cref="CultureInfo"></see> for the conversion.</param>
        /// <returns>Always false.</returns>
        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Always returns false, whatever the input, so two-way bindings get false back.
            return false;
        }
    }
}
