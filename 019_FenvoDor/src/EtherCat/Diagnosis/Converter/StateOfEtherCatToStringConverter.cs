namespace FenvoDor.EtherCat.Diagnosis.Converter
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;

    using DevExpress.Utils;

    using RASClient.Contracts.Enums;

    /// <summary>
    /// Converts an instance of type <see cref="StateOfEtherCat"/> to a <see cref="string"/>
    /// </summary>
    public class StateOfEtherCatToStringConverter : IValueConverter
    {
        /// <summary>
        /// Converts <paramref name="value"/> to a <see cref="string"/>
        /// </summary>
        /// <param name="value">The <see cref="StateOfEtherCat"/> to convert.</param>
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
            if (value != null)
            {
                // Turns a sequence of states into a list of display texts, keeping their order. A
                // state without display text shows as "???".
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
                    // An optional binding parameter is put in front of the text, for example
                    // "State: " followed by the display text.
                    string prefix = "";
                    if (parameter != null)
                    {
                        prefix = parameter.ToString();
                    }

                    return prefix + ((StateOfEtherCat)value).GetEnumItemDisplayText() ?? "";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reverses the conversion of <paramref name="value"/> to a <see cref="string"/>
        /// </summary>
        /// <param name="value">The <see cref="string"/> to convert.</param>
        /// <param name="targetType">The target type of the <paramref name="value"/>.</param>
        /// <param name="parameter">Any parameters to change the conversion.</param>
        /// <param name="culture">The <see cref="CultureInfo"></see> for the conversion.</param>
        /// <returns>The <see cref="StateOfEtherCat"/> whose display text matches <paramref name="value"/>,
        /// otherwise <paramref name="value"/> itself.</returns>
        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Matches the display text exactly against each state, using a case-sensitive ordinal
            // comparison. When several states share the same text, the first one in enum order
            // wins.
            if (value != null)
            {
                foreach (var item in Enum.GetValues(typeof(StateOfEtherCat)))
                {
                    if (((StateOfEtherCat)item).GetEnumItemDisplayText() == value.ToString())
                    {
                        return item;
                    }
                }
            }

            // Text that matches no state is handed back unchanged.
            return value;
        }
    }
}
