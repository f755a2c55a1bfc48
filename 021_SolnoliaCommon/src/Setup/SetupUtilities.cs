using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Solnolia.Common.Setup
{
	public class SetupUtilities
	{
		public static bool AreEqual(double d1, double d2)
		{
			return AreEqual(d1, d2, 6);
		}

		/// <summary>
		/// Two doubles are considered equal, if the remaining digits are zero at the given position
		/// </summary>
		public static bool AreEqual(double d1, double d2, int precision)
		{
			// With the default precision 6, 1.0000004 and 1.0000001 are equal, but values that
			// round to either side of a step differ however close they are, e.g. 0.0000005 and
			// 0.00000049.
			return Math.Round(d1, precision) == Math.Round(d2, precision);
		}

		public static string DoubleToString(double d)
		{
			return d.ToString(CultureInfo.InvariantCulture);
		}

		public static string DoubleToString(double d, string format)
		{
			return d.ToString(format, CultureInfo.InvariantCulture);
		}

		public static double ParseDouble(string s)
		{
			// Allow both comma and decimal point
			s = s.Replace(',', '.');
			return Double.Parse(s, CultureInfo.InvariantCulture);
		}

		public static bool TryParseDouble(string s, out double value)
		{
			// Allow both comma and decimal point
			if (s != null)
			{
				s = s.Replace(',', '.');
			}
			// NumberStyles.Float accepts exponents and surrounding whitespace but no group
			// separators; a null string returns false.
			return Double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}

		public static readonly Regex DoubleFormat = new Regex(@"^#(\.#+)?$");

		/// <summary>
		/// Rounds a double value to the precision given by the format string
		/// </summary>
		/// <param name="format">"#", "#.#", "#.##", etc.</param>
		public static double GetFormattedValue(double value, string format)
		{
			if (!DoubleFormat.IsMatch(format ?? string.Empty))
			{
				string msg = string.Format("Invalid format string: {0} (expected: #, #.#, #.##, etc.)", format);
				throw new ArgumentException(msg);
			}

			// "#.##" becomes "0.00", which rounds rather than truncates: 2.345 gives 2.35 (subject
			// to binary representation).
			format = format.Replace('#', '0');
			string quickAndDirty = value.ToString(format, CultureInfo.InvariantCulture);
			return Double.Parse(quickAndDirty, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Truncates a double value. This can be used to emulate the
		/// behaviour of jetSym code generation which will do the same
		/// when creating for SetParameter methods (e.g. SetPositionReferencePoint etc.). 
		/// 
		/// The precision is determined by the format string "#", "#.#", "#.##" etc.
		/// which that value would have if it were converted to a string.
		/// </summary>
		/// <param name="format">"#", "#.#", "#.##", etc.</param>
		public static double GetTruncatedValue(double value, string format)
		{
			if (!DoubleFormat.IsMatch(format ?? string.Empty))
			{
				string msg = string.Format("Invalid format string: {0} (expected: #, #.#, #.##, etc.)", format);
				throw new ArgumentException(msg);
			}

			double result = value;
			int pos = format.IndexOf('.');
			if (pos >= 0)
			{
				// For "#.##", pos is 1 and digits is 2, so factor is 100 and 2.349 becomes 2.34;
				// "#" keeps the value unchanged.
				int digits = format.Length - (pos + 1);
				double factor = Math.Pow(10, digits);
				// Truncate moves toward zero, so -2.349 becomes -2.34; large values times factor
				// may lose precision.
				result = Math.Truncate(value * factor) / factor;
			}
			return result;
		}

		/// <summary>
		/// used for detailed information about jet21 version
		/// converts int value to System.Version (one byte per version field)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static Version IntToVersion(int v)
		{
			// One byte per field: 0x01020304 gives 1.2.3.4. A high byte of 0x80 or more still
			// yields a positive major number thanks to the mask.
			int iMajor = (v >> 24) & 0xff;
			int iMinor = (v >> 16) & 0xff;
			int iBuildMajor = (v >> 8) & 0xff;
			int iBuildMinor = v & 0xff;
			return new Version(iMajor, iMinor, iBuildMajor, iBuildMinor);
		}
	}
}
