/*
 * Converts between a stored value string and the matching DropDownEntry for a drop-down, with the
 * string and the entry list bound as two values. Convert tries the name first, then a number in
 * parentheses, then the whole string as a number. ConvertBack writes only the chosen name back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Animation;

namespace Solnolia.JetLiveView.View
{
    public class EnumValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Missing values, an empty string, or an entry list that is empty or not a List all give
        /// null. So does a string that no step can match.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null || values.Length < 2)
                return null;

            var valueString = values[0] as string;
            var entries = values[1] as List<DropDownEntry>;

            if (string.IsNullOrEmpty(valueString) || entries == null || entries.Count == 0)
                return null;

            var match = entries.FirstOrDefault(e => e.Name == valueString);
            if (match != null)
                return match;

            int enumValue;
            // For example, "Running (3)" has no name match, but this step yields 3 and picks the
            // entry with Id 3.
            if (TryExtractEnumValue(valueString, out enumValue))
            {
                match = entries.FirstOrDefault(e => e.Id == enumValue);
                if (match != null)
                    return match;
            }

            // A bare number such as "3" is matched by id.
            if (int.TryParse(valueString, out enumValue))
            {
                match = entries.FirstOrDefault(e => e.Id == enumValue);
                if (match != null)
                    return match;
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            var entry = value as DropDownEntry;
            if (entry != null)
            {
                // The name goes to the first binding; the entry list binding is left unchanged.
                return new object[] { entry.Name, Binding.DoNothing };
            }
            return new object[] { Binding.DoNothing, Binding.DoNothing };
        }

		private static bool TryExtractEnumValue(string displayValue, out int enumValue)
		{
			enumValue = 0;

			if (string.IsNullOrEmpty(displayValue))
				return false;

			// The last '(' and the last ')' are used, so "A (1) B (2)" yields 2. Spaces inside the
			// parentheses are trimmed before parsing.
			int openParen = displayValue.LastIndexOf('(');
			int closeParen = displayValue.LastIndexOf(')');

			if (openParen >= 0 && closeParen > openParen)
			{
				string valueStr = displayValue.Substring(openParen + 1, closeParen - openParen - 1).Trim();
				return int.TryParse(valueStr, out enumValue);
			}

			return false;
		}
    }
}
