/*
 * Shows int and uint values as upper-case hex with a 0x prefix and parses such text back to an
 * int, passing any other value through unchanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;

namespace FenvoDor.EtherCatJX4.Master.ViewModel.Converter
{
	public class HexConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is uint)
			{
				var val = (uint)value;
				return $"0x{val:X}";
			}
			
			if (value is int)
			{
				var val = (int)value;
				return $"0x{val:X}";
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			const NumberStyles styles = NumberStyles.HexNumber;

			if (value is string stringValue)
			{
				// An 'x' is stripped only when it comes after the first character, so "0x1A"
				// becomes "1A" and parses to 26. A negative int shows as "0xFFFFFFFF" and parses
				// back to -1. Text that fails to parse returns the original string.
				var hexIndex = stringValue.IndexOf('x');
				if (hexIndex > 0)
				{
					stringValue = stringValue.Remove(0, hexIndex + 1);
				}

				if (Int32.TryParse(stringValue, styles, culture, out Int32 iValue))
				{
					return iValue;
				}
			}

			return value;
		}
	}
}
