namespace Solnolia.Common
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Stateless helpers for number parsing and formatting. Every conversion uses the invariant
    /// culture, so results do not depend on the machine's regional settings.
    /// </summary>
    public class NumberUtilities
    {
        /// <summary>
        /// Compares two double values, considering tolerance range for rounding errors
        /// </summary>
        /// <param name="d1">First double value</param>
        /// <param name="d2">Second double value</param>
        /// <returns>True if first and second double value are equal</returns>
        public static bool AreEqual(double d1, double d2)
        {
            // Six decimal places is the default comparison precision.
            return AreEqual(d1, d2, 6);
        }

        /// <summary>
        /// Compares two double values, considering tolerance range for rounding errors
        /// </summary>
        /// <param name="d1">First double value</param>
        /// <param name="d2">Second double value</param>
        /// <param name="precision">Compare precision in decimal places</param>
        /// <returns>True if first and second double value are equal</returns>
        public static bool AreEqual(double d1, double d2, int precision)
        {
            // Both values are rounded first and the difference must then be below 1e-6. For
            // example, 1.0000004 and 1.0000006 round to 1.000000 and 1.000001, which differ by
            // 1e-6, so they count as different. Above 6 places the fixed 1e-6 limit decides, not
            // the precision.
            return Math.Abs(Math.Round(d1, precision) - Math.Round(d2, precision)) < 1e-06;
        }

        /// <summary>
        /// Converts a double to a formatted culture-invariant double string for Solnolia
        /// </summary>
        /// <param name="d">Double to convert</param>
        /// <returns>Culture invariant string</returns>
        public static string DoubleToString(double d)
        {
            // The invariant culture always writes '.' as the decimal separator.
            return $"{d.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Converts a double to a formatted culture-invariant double string for Solnolia
        /// </summary>
        /// <param name="d">Double to convert</param>
        /// <param name="format">.Net format switch to convert double to string ("g6", "g9", "f2", etc.)</param>
        /// <returns>Culture invariant string</returns>
        public static string DoubleToString(double d, string format)
        {
            // The format string is applied with invariant culture, so "f2" on 3.14159 gives "3.14"
            // on every machine.
            return d.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Groups thousands with '.' instead of ','. For example, 1234567 gives "1.234.567" and 999
        /// gives "999". With the "#,#" pattern, 0 formats as an empty string.
        /// </summary>
        public static string RegNoToString(uint regNo)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:#,#}", regNo).Replace(',', '.');
        }

        /// <summary>
        /// Converts a string to an int
        /// <para>Supports decimal and hex representations.</para>
        /// </summary>
        public static int ParseInt(string s)
        {
            // Trimming comes before the prefix check, so " 0x1F " is still read as hex. A null
            // input throws here.
            s = s.Trim();

            if (IsHexString(s))
            {
                // The two-character prefix is cut off because HexNumber does not accept "0x". Hex
                // text is read as raw bits, so "0xFFFFFFFF" gives -1, and a sign after the prefix
                // fails.
                return int.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            else
            {
                // Input without a prefix is decimal and may carry a sign, e.g. "-42". "0X1F" with
                // an upper-case X ends up here and fails.
                return int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);

            }
        }

        /// <summary>
        /// Converts a string to an unsigned int.
        /// <para>Supports decimal and hex representations.</para>
        /// </summary>
        public static uint ParseUInt(string s)
        {
            s = s.Trim();

            if (IsHexString(s))
            {
                // A value above uint.MaxValue, such as "0x100000000", throws an overflow
                // exception.
                return uint.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            else
            {
                return uint.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Tries to convert a string to an int.
        /// <para>Supports decimal and hex representations.</para>
        /// </summary>
        public static bool TryParseInt(string s, out int value)
        {
            // The null-conditional keeps null input from throwing. IsHexString then returns false
            // and TryParse(null) returns false with value 0.
            s = s?.Trim();

            if (IsHexString(s))
            {
                return int.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
            }
            else
            {
                return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            }
        }
        /// <summary>
        /// Tries to convert a string to an unsigned int.
        /// <para>Supports decimal and hex representations.</para>
        /// </summary>
        public static bool TryParseUInt(string s, out uint value)
        {
            s = s?.Trim();

            if (IsHexString(s))
            {
                return uint.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
            }
            else
            {
                return uint.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            }
        }
        /// <summary>
        /// Converts a string to a long.
        /// <para>Supports decimal and hex representations.</para>
        /// </summary>

        public static long ParseLong(string s)
        {
            s = s.Trim();

            if (IsHexString(s))
            {
                return long.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            else
            {
                // This overload uses the default integer style, the same one named explicitly by
                // the other parse methods.
                return long.Parse(s, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Tries to convert a string to a long.
        /// <para>Supports decimal and hex representations.</para>
        /// </summary>
        public static bool TryParseLong(string s, out long value)
        {
            s = s?.Trim();

            if (IsHexString(s))
            {
                return long.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
            }
            else
            {
                return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            }
        }

        /// <summary>
        /// Tries to convert a string to an unsigned long.
        /// <para>Supports decimal and hex representations.</para>
        /// </summary>
        public static bool TryParseULong(string s, out ulong value)
        {
            s = s?.Trim();

            if (IsHexString(s))
            {
                return ulong.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
            }
            else
            {
                return ulong.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            }
        }

        /// <summary>
        /// The prefix check is case sensitive and accepts only "0x" or "#x". A lone "0x" passes,
        /// leaving an empty string that fails to parse.
        /// </summary>
        private static bool IsHexString(string s)
        {
            return !string.IsNullOrEmpty(s) &&(s.StartsWith("0x") || s.StartsWith("#x"));
        }

        /// <summary>
        /// Matches exactly "0d" or "0x", with nothing before or after.
        /// </summary>
        public static readonly Regex HexDecFormat = new Regex(@"^(0d|0x)$");

        /// <summary>
        /// Converts a string to a double, considering invariant culture.
        /// 
        /// Invariant culture means that a '.' is the decimal separator.
        /// All Solnolia files and tools are using invariant culture.
        /// </summary>
        public static double ParseDouble(string s)
        {
            // A null input throws here.
            s = s.Trim();

            // The context-unsensitive convert function with double does ignore only decimal point
            // ('.'). So we have to replace ',' with '.' manually.

            s = s.Replace(',', '.');

            // Because of the comma replacement, "1,5" parses as 1.5. Text that also uses ',' as a
            // thousands separator, such as "1,234.5", becomes "1.234.5" and throws.
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Tries to convert a string to a double, considering invariant culture.
        /// 
        /// Invariant culture means that a '.' is the decimal separator.
        /// All Solnolia files and tools are using invariant culture.
        /// </summary>
        /// <returns>Success</returns>
        public static bool TryParseDouble(string s, out double value)
        {
            if (s != null)
            {
                s = s.Trim();

                // The context-unsensitive convert function with double does ignore only decimal point
                // ('.'). So we have to replace ',' with '.' manually.
                s = s.Replace(',', '.');
            }

            // When s is null, the call returns false and value is 0.
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Accepts "#" alone or "#" followed by a dot and one or more '#', e.g. "#.##". "0.00",
        /// ".#" and "#." are rejected.
        /// </summary>
        public static readonly Regex DoubleFormat = new Regex(@"^#(\.#+)?$");

        /// <summary>
        /// Returns a double value to a specified format.
        /// Uses the visualisation format as described in fdl.html
        /// <para>"#" means that the number will appear in the value without any decimal place</para>
        /// <para>"#.#" means that the number will appear in the value with 1 decimal place</para>
        /// <para>"#.##" means that the number will appear in the value with two decimal places</para>
        /// </summary>
        /// <param name="value">Original value that will be modified</param>
        /// <param name="format">Number of '#' after the point indicates the number of decimal places</param>
        /// <returns>Double of modified value with number of decimal places indicated in format</returns>
        public static double GetFormattedValue(double value, string format)
        {
            // The format is checked before use, so a format that does not match always throws an
            // ArgumentException.
            if (!DoubleFormat.IsMatch(format ?? string.Empty))
            {
                throw new ArgumentException("Invalid format string: " + format + " (expected: #, #.#, #.##, etc.)");
            }

            if (format != null)
            {
                // Each '#' becomes '0', so "#.##" turns into "0.00", which always writes exactly
                // that many decimals.
                format = format.Replace('#', '0');
                // Rounding happens through a format and parse round trip. For example, 3.14159
                // with "#.##" becomes the text "3.14" and then the double 3.14.
                return double.Parse(value.ToString(format, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            }

            return 0;
        }

        public static double Round4(double value)
        {
            // Midpoints round away from zero, instead of to the even neighbour as Math.Round does
            // by default.
            return Math.Round(value, 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns a double value by truncating the double to a specified format.
        /// Uses the visualisation format as described in fdl.html
        /// <para>"#" means that the number will appear in the value without any decimal place</para>
        /// <para>"#.#" means that the number will appear in the value with 1 decimal place</para>
        /// <para>"#.##" means that the number will appear in the value with two decimal places</para>
        /// </summary>
        /// <param name="value">Original value that will be truncated</param>
        /// <param name="format">Number of '#' after the point indicates the number of decimal places</param>
        /// <returns>Truncated double of modified value with number of decimal places indicated in format</returns>
        public static double GetTruncatedValue(double value, string format)
        {
            // Zeros are turned into '#', so "0.00" is treated like "#.##". A null format throws
            // here.
            format = format.Replace('0', '#');// accept 0s as an input. But normalized to #s.

            if (!DoubleFormat.IsMatch(format ?? string.Empty))
            {
                throw new ArgumentException("Invalid format string: " + format + " (expected: #, #.#, #.##, etc.)");
            }

            double dval = value;

            int dotPos = format.IndexOf('.');

            // Without a dot, such as "#", the value is returned as it was given.
            if (dotPos >= 0)
            {
                // The number of decimals is the count of characters after the dot. For example,
                // "#.##" gives 2 and multi becomes 100.
                int numDecimals = format.Length - (dotPos + 1);

                double multi = Math.Pow(10, numDecimals);

                // Truncate cuts toward zero. For example, 2.789 with "#.#" gives 2.7 and -2.789
                // gives -2.7.
                dval = Math.Truncate(value * multi) / multi;
            }

            return dval;

        }

        /// <summary>
        /// Reads major, minor, build and revision from an integer
        /// </summary>
        /// <param name="v">Versioninteger</param>
        /// <returns>Version</returns>
        public static System.Version IntToVersion(int v)
        {
            // Each version part takes one byte, most significant first. For example, 0x01020304
            // becomes 1.2.3.4. The mask keeps every part within 0 to 255, even for negative v.
            int major = (v >> 24) & 0xFF;
            int minor = (v >> 16) & 0xFF;
            int build = (v >> 8) & 0xFF;
            int revision = (v >> 0) & 0xFF;

            return new System.Version(major, minor, build, revision);
        }


        /// <summary>
        /// Parses version from a string
        /// </summary>
        /// <param name="versionString">Version string</param>
        /// <returns>Version</returns>
        public static System.Version ParseVersion(string versionString)
        {
            // Null, empty or badly formed text makes TryParse return false.
            var success = System.Version.TryParse(versionString, out var version);

            if (!success || version == null)
            {
                version = new Version(0, 0, 0, 0);
            }

            return version;
        }

        /// <summary>
        /// Only the eight listed types are handled. long, ulong, decimal and all other types throw.
        /// For float and double this returns the most negative value, not the smallest positive
        /// one.
        /// </summary>
        public static T GetMinValue<T>()
        {
            Type t = typeof(T);
            if (t == typeof(sbyte)) { return (T)Convert.ChangeType(sbyte.MinValue, typeof(T)); }
            if (t == typeof(short)) { return (T)Convert.ChangeType(short.MinValue, typeof(T)); }
            if (t == typeof(int)) { return (T)Convert.ChangeType(int.MinValue, typeof(T)); }
            if (t == typeof(byte)) { return (T)Convert.ChangeType(byte.MinValue, typeof(T)); }
            if (t == typeof(ushort)) { return (T)Convert.ChangeType(ushort.MinValue, typeof(T)); }
            if (t == typeof(uint)) { return (T)Convert.ChangeType(uint.MinValue, typeof(T)); }
            if (t == typeof(float)) { return (T)Convert.ChangeType(float.MinValue, typeof(T)); }
            if (t == typeof(double)) { return (T)Convert.ChangeType(double.MinValue, typeof(T)); }

            throw new ArgumentException("Type '" + t.Name + "' has no property MinValue");
        }

        public static T GetMaxValue<T>()
        {
            Type t = typeof(T);
            if (t == typeof(sbyte)) { return (T)Convert.ChangeType(sbyte.MaxValue, typeof(T)); }
            if (t == typeof(short)) { return (T)Convert.ChangeType(short.MaxValue, typeof(T)); }
            if (t == typeof(int)) { return (T)Convert.ChangeType(int.MaxValue, typeof(T)); }
            if (t == typeof(byte)) { return (T)Convert.ChangeType(byte.MaxValue, typeof(T)); }
            if (t == typeof(ushort)) { return (T)Convert.ChangeType(ushort.MaxValue, typeof(T)); }
            if (t == typeof(uint)) { return (T)Convert.ChangeType(uint.MaxValue, typeof(T)); }
            if (t == typeof(float)) { return (T)Convert.ChangeType(float.MaxValue, typeof(T)); }
            if (t == typeof(double)) { return (T)Convert.ChangeType(double.MaxValue, typeof(T)); }

            throw new ArgumentException("Type '" + t.Name + "' has no property MaxValue");
        }

        public static bool IsBitSet(int value, int bitNo)
        {
            // C# masks the shift count of an int to its low 5 bits, so bitNo 32 tests bit 0 again.
            if (((value >> bitNo) & 0x01) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string ToSolnoliaShortVersionString(Version version)
        {
            return ToSolnoliaVersionString(version.Major, version.Minor);
        }

        public static string ToSolnoliaVersionString(Version version)
        {
            return ToSolnoliaVersionString(version.Major, version.Minor, version.Build, version.Revision);
        }

        public static string ToSolnoliaVersionString(long major, long minor)
        {
            // The minor number is padded to two digits. For example, major 1 and minor 5 give
            // "1.05".
            return $"{major:D}.{minor:D2}";
        }

        public static string ToSolnoliaVersionString(long major, long minor, long build, long revision)
        {
            return $"{major:D}.{minor:D2}.{build:D}.{revision:D2}";
        }

        /// <summary>
        /// Formats a double number following a reviewed and corrected algorithm from https://www.codeproject.com/Articles/751449/StringFormat-a-float-number-in-most-efficient-way .
        /// Mainly for exporting Solnolia formulas.
        /// 
        /// This algorithm is mimicry of Solnolia Export-to-FDL function implemented in JetDraw. It is not inteded
        /// for anything else, nor for display purposes.
        /// 
        /// </summary>
        /// <param name="dblValue">A value to be formatted</param>
        /// <param name="nDigits">Number of decimal digits to be written. Lets say written after adjacent zeros if there are any.</param>
        /// <param name="nExponentPosThreshold">When dblValue.ToString() or Abs(dblValue) is equal or exceeds 10^'nExponentPosThreshold' string formating will
        /// contain engineering notation.</param>
        /// <param name="nExponentNegThreshold">When dblValue.ToString() or Abs(dblValue) is less or equal to 10^'nExponentNegThreshold' string formating will
        /// contain engineering notation.</param>
        /// <param name="bForceDigits">When true, will format the dblValue to contain at least 'nDigits' minus 6 symbols followed by 
        /// exponent. In all cases 'nDigits' compared to 'nLimitPrecision' limits the precision of lower number of digits.</param>
        /// <param name="nLimitPrecision">Limits the precision indepentant of a number of zeros</param>
        public static string FormatDouble(double dblValue, int nDigits = 15, int nExponentPosThreshold = 15, int nExponentNegThreshold = -15, bool bForceDigits = false, int nLimitPrecision = 15)
        {
            // The "f" format writes two decimals. Its text is used only to find where the integer
            // part ends.
            string formattedValue = dblValue.ToString("f", CultureInfo.InvariantCulture);

            int nPnt = formattedValue.IndexOf('.');
            bool bNeg = formattedValue.IndexOf('-') == 0;
            int nPrecision;

            if (nPnt != -1)
            {
                // nPrecision is how many of nDigits remain after the integer digits, not counting
                // the sign. For example, 12345.678 gives 15 - 5 = 10, and -12.35 gives 15 - 3 + 1
                // = 13.
                nPrecision = nDigits - nPnt + (bNeg ? 1 : 0);
            }
            else
            {
                nPrecision = 0;
            }

            // && binds tighter than ||, so the zero check applies only to the small-magnitude
            // test. Zero can still switch to exponent form only through the other two conditions.
            if ((nPrecision < 0) ||
                (Math.Abs(dblValue) > Math.Pow(10, nExponentPosThreshold)) ||
                (Math.Abs(dblValue) < Math.Pow(10, nExponentNegThreshold)) && dblValue != 0)
            {
                if (bForceDigits)
                {
                    // Expected digits. Note that the actual mantissa will contain 6 symbols more than nDigits.
                    // Alsof force digits has priority over nLimitPrecision

                    int nExp = Math.Max(nDigits - 6, 0);
                    formattedValue = dblValue.ToString($"e{nExp}", CultureInfo.InvariantCulture);
                }
                else
                {
                    // Trying to calculate all available digits by trial and error. It is the closest to precision that double can get.

                    if (nDigits > 10)
                    {
                        bool bDone = false;

                        while (!bDone && nDigits > 0)
                        {
                            // Near the limits of double, rounding to many digits can produce text
                            // that parses as infinity or fails to parse. The loop then drops one
                            // digit at a time until the text reads back as a finite value.
                            formattedValue = dblValue.ToString($"e{nDigits}", CultureInfo.InvariantCulture);

                            if (double.TryParse(formattedValue, NumberStyles.Any, CultureInfo.InvariantCulture, out double dCheck))
                            {
                                if (dCheck != double.PositiveInfinity && dCheck != double.NegativeInfinity)
                                {
                                    bDone = true;
                                }
                                else
                                {
                                    nDigits--;
                                }
                            }
                            else
                            {
                                nDigits--;
                            }
                        }
                    }
                    else
                    {
                        formattedValue = dblValue.ToString("e", CultureInfo.InvariantCulture);
                    }
                }
            }
            else
            { // non-exponential format
                if (!bForceDigits)
                {
                    // adjust nPrecision for first zeros after dot
                    if ((Math.Abs(dblValue) < 1) && (dblValue != 0))
                    {
                        // For magnitudes below 1, the leading zeros are added to the digit count.
                        // For example, 0.00123 has Log10 = -2.9, which truncates to -2, so
                        // nPrecision becomes 17 before the cap below.
                        nPrecision = nDigits - (int)Math.Log10(Math.Abs(dblValue));
                    }
                }

                if (nPrecision > nLimitPrecision)
                {
                    nPrecision = nLimitPrecision;
                }
                // At least one decimal is always written, so whole numbers come out as, for
                // example, "3.0".
                formattedValue = dblValue.ToString($"f{Math.Max(nPrecision, 1)}", CultureInfo.InvariantCulture);
            }
            return formattedValue;
        }

        /// <summary>
        /// Convert.ToString with base 2 only has overloads for byte, short, int and long. Other
        /// types are therefore reinterpreted as the signed or unsigned type of the same width.
        /// Non-negative signed values have no leading zeros (5 gives "101"), while negative ones
        /// use full-width two's complement. Null or any other type gives an empty string.
        /// </summary>
        public static string DynamicToBinaryString(object value)
        {
            string strBinary = string.Empty;
            // For some strange reason .NET is only allowing to reverse numbers in shorter versions than
            // their real type, so we have to use int or smaller to view the bit representation of a variable - thanks MS!
            if (value is sbyte)
            {
                sbyte val = (sbyte)value;
                // The sbyte is reinterpreted as byte, so -1 gives "11111111" and not 32 ones.
                strBinary = Convert.ToString((byte)val, 2);
            }
            else if (value is short)
            {
                short val = (short)value;
                strBinary = Convert.ToString(val, 2);
            }
            else if (value is int)
            {
                int val = (int)value;
                strBinary = Convert.ToString(val, 2);
            }
            else if (value is long)
            {
                long val = (long)value;
                strBinary = Convert.ToString(val, 2);
            }
            else if (value is byte)
            {
                byte val = (byte)value;
                strBinary = Convert.ToString(val, 2);
            }
            else if (value is ushort)
            {
                ushort val = (ushort)value;
                strBinary = Convert.ToString((short)val, 2);
                // The short reinterpretation keeps all 16 bits. Values above short.MaxValue are
                // already 16 characters long, so padding only adds zeros to smaller values, e.g. 5
                // gives "0000000000000101".
                strBinary = strBinary.PadLeft(16, val > Int16.MaxValue ? '1' : '0');
            }
            else if (value is uint)
            {
                uint val = (uint)value;
                strBinary = Convert.ToString((int)val, 2);
                strBinary = strBinary.PadLeft(32, val > Int32.MaxValue ? '1' : '0');
            }
            else if (value is ulong)
            {
                ulong val = (ulong)value;
                strBinary = Convert.ToString((long)val, 2);
                strBinary = strBinary.PadLeft(64, val > Int64.MaxValue ? '1' : '0');
            }
            return strBinary;
        }
    }
}
