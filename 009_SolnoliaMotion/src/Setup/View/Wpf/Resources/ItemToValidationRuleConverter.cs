/*
 * Validation rules that check input against a numeric data item's allowed range, plus a converter
 * that builds such a rule from a bound item. The converter creates a rule for double or int items
 * and returns null for anything else; its ConvertBack negates a boolean. The nested rule receives
 * its item at construction and converts with the given culture. The top-level
 * NumericItemValidationRule<T> takes its item through a settable property, accepts any convertible
 * value while none is set, and converts without a culture.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Wpf.Resources
{
    public class ItemToValidationRuleConverter : IValueConverter
    {
        #region Implementierung IValueConverter
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // The double item is tested first; an item that implements both interfaces gets a
            // double rule.
            if (value is IJetNumericDataItem<double> doubleNumericDataItem)
            {
                return new NumericItemValidationRule<double>(doubleNumericDataItem);
            }
            else if (value is IJetNumericDataItem<int> intNumericDataItem)
            {
                return new NumericItemValidationRule<int>(intNumericDataItem);
            }

            return null;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value is Boolean result)
            {
                // A boolean is returned negated; any other value gives false.
                return !result;
            }

            return false;
        }
        #endregion Implementierung IValueConverter


        #region Regeln
        public class NumericItemValidationRule<T> : ValidationRule
        {
            #region Ctor
            public NumericItemValidationRule(IJetNumericDataItem<T> numericItem)
            {
                _numericItem = numericItem;
            }
            #endregion Ctor


            #region Implementierung ValidationRule
            /// <summary>
            /// Converts the raw value to T; input that cannot convert lands in the
            /// catch and is reported as illegal input.
            /// </summary>
            public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
            {
                try
                {
                    // Conversion uses cultureInfo, so under de-DE "1,5" becomes 1.5. Empty or
                    // non-numeric text throws, and IsValidValue decides the range.
                    if (_numericItem.IsValidValue((T)System.Convert.ChangeType(value, typeof(T), cultureInfo)))
                    {
                        return ValidationResult.ValidResult;
                    }
                    else
                    {
                        // The message reports the item's MinValue and MaxValue, for example "Value
                        // out of range: 0 - 100".
                        return new ValidationResult(false, $"Value out of range: {_numericItem.MinValue} - {_numericItem.MaxValue}");
                    }
                }
                catch (Exception ex)
                {
                    return new ValidationResult(false, $"Illegal characters or {ex.Message}");
                }
            }
            #endregion Implementierung ValidationRule


            #region Membervariablen Numeric Item
            /// <summary>
            /// Fixed for the lifetime of the rule.
            /// </summary>
            readonly IJetNumericDataItem<T> _numericItem;
            #endregion Membervariablen Numeric Item
        }
        #endregion Regeln
    }

    public class NumericItemValidationRule<T> : ValidationRule
    {
        #region Ctor
        public NumericItemValidationRule()
        {
        }
        #endregion Ctor


        #region Implementierung ValidationRule
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            try
            {
                // No culture is passed, so ChangeType uses the current culture; empty or
                // non-numeric text throws into the catch.
                T newValue = (T)System.Convert.ChangeType(value, typeof(T));
                // A rule with no item yet accepts every value that converts.
                if (NumericDataItem == null ||
                    NumericDataItem.IsValidValue(newValue))
                {
                    return ValidationResult.ValidResult;
                }
                else
                {
                    return new ValidationResult(false, $"Value out of range: {NumericDataItem.MinValue} - {NumericDataItem.MaxValue}");
                }
            }
            catch (Exception ex)
            {
                // Conversion failures become an invalid result instead of an exception.
                return new ValidationResult(false, $"Illegal characters or {ex.Message}");
            }
        }

        /// <summary>
        /// Settable, so ValueEditorDouble can create the rule first and assign the item when its
        /// DataContext changes.
        /// </summary>
        public IJetNumericDataItem<T> NumericDataItem { get; set; }
        #endregion Implementierung ValidationRule
    }
}
