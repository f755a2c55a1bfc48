/*
 * Maps EtherCAT data type names to lower-case type names for display. Matching ignores case
 * because the input is upper-cased first. Array types are handled by converting their last word
 * through the same method. Any input that is not a string, or a string with no match, gives an
 * empty string. ConvertBack ignores this mapping: it treats the value as a bool and returns its
 * negation.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Converter
{
  public class ECTypeToSTXTypeConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is string str)
      {
        // Upper-casing lets "Bool", "bool" and "BOOL" reach the same case; the original casing of
        // str still matters in the default branch.
        switch (str.ToUpper())
        {
          case "BOOL":
          case "BIT1":
          case "BIT":
            return "bool";

          case "BYTE":
          case "BIT2":
          case "BIT3":
          case "BIT4":
          case "BIT5":
          case "BIT6":
          case "BIT7":
          case "BIT8":
          case "BITARR8":
            return "byte";

          case "WORD":
          case "BITARR16":
            return "word";

          case "BITARR32":
          case "DWORD":
          case "UINT24":
          case "UNSIGNED24":
            return "dword";

          case "SINT":
          case "INTEGER8":
            return "int8";

          case "INT":
          case "INTEGER16":
            return "int16";

          case "INT24":
          case "INTEGER32":
          case "INTEGER24":
            return "int32";

          case "DINT":
            return "long";

          case "LINT":
          case "INT40":
          case "INT48":
          case "INT56":
          case "INTEGER40":
          case "INTEGER48":
          case "INTEGER56":
          case "INTEGER64":
            return "int64";

          case "USINT":
          case "UNSIGNED8":
            return "byte";

          case "UINT":
          case "UNSIGNED16":
            return "word";

          case "UDINT":
          case "UNSIGNED32":
            return "dword";

          case "ULINT":
          case "UINT40":
          case "UINT48":
          case "UINT56":
          case "UNSIGNED40":
          case "UNSIGNED48":
          case "UNSIGNED56":
          case "UNSIGNED64":
            return "qword";

          case "REAL":
          case "REAL32":
            return "float";

          case "LREAL":
          case "REAL64":
            return "double";

          default:
            // Only input whose original text contains upper-case "ARRAY" reaches this path.
            // Example: "ARRAY [0..3] OF INT" has last word "INT", which maps to "int16"; the
            // result is "array [0..3] of int16". Replace changes every occurrence of that word in
            // the string. An unknown last word maps to an empty string and is removed.
            if (str.Contains("ARRAY"))
            {
              string[] arr = str.Split(' ');
              string datatype = arr.Last();
              return str.Replace(datatype, (string)Convert(datatype, null, null, null)).ToLower();
            }
            break;
        }
      }
      // Reached for non-string values and for unmatched strings without "ARRAY".
      return string.Empty;
    }

    /// <summary>
    /// Casts to bool, so any non-null value must be a bool. Null gives false.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return value != null && !(bool)value;
    }
  }
}
