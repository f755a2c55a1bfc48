using System;
using System.Windows.Data;

namespace Solnolia.Controls.ProjectSettings.ViewModel
{
	public class IntToStringConverter : IValueConverter
	{
		/// <summary>
		/// Never assigned, so always 0: a value of 0 shows as empty text, and empty, non-numeric or
		/// out-of-range text such as "12a" converts back to 0.
		/// </summary>
		private int EmptyStringValue { get; set; }

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value == null)
			{
				return null;
			}
			if (value is string)
			{
				return value; // Return original value unchanged if it's already a string
			}
			if (value is int && (int)value == EmptyStringValue)
			{
				return string.Empty; // Return an empty string for the value that stands for "empty"
			}
			return value.ToString(); // Convert to string representation for other values
		}

		/// <summary>
		/// Parsing uses the current culture, not the culture argument.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is string)
			{
				string val = (string)value;
				if (int.TryParse(val, out _))
				{
					return System.Convert.ToInt32(val);
				}
				else
				{
					return EmptyStringValue; // Empty or non-integer strings map to the "empty" value
				}
			}
			return value; // Return original value unchanged if it's not a string
		}
	}
}
