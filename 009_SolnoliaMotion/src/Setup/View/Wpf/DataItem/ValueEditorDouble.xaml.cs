/*
 * Text editor for a double data item that commits its input on focus loss or on Enter. The
 * constructor fetches the text box's multi-binding expression and attaches a range-checking
 * validation rule. When the DataContext becomes a double numeric item, the rule receives that
 * item, and the item's format is adopted if it matches the format pattern. On commit, input that
 * matches the pattern becomes the new display format instead of a value. Other input is pushed to
 * the source through the base class, which calls the item's function if the edit was dirty.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solnolia.Common;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.Wpf.Resources;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public partial class ValueEditorDouble : ValueEditorBase
    {
        #region DependencyProperties
        public static readonly DependencyProperty ValueOutOfRangeProperty = DependencyProperty.Register("ValueOutOfRange", typeof(Boolean), typeof(ValueEditorDouble), new PropertyMetadata(false));
        /// <summary>
        /// Default "#.##" stays until an item's format or typed input matching the format pattern
        /// replaces it.
        /// </summary>
        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register("FormatString", typeof(string), typeof(ValueEditorDouble), new PropertyMetadata("#.##"));
        #endregion //DependencyProperties


        #region Statische Mitglieder
        /// <summary>
        /// Shared pattern that separates format strings from numeric input, used both for item
        /// formats and for typed text.
        /// </summary>
        private static readonly Regex rxFormat = NumberUtilities.DoubleFormat;
        #endregion Statische Mitglieder


        #region Ctor
        public ValueEditorDouble()
        {
            InitializeComponent();

            // _Value.Text must carry a MultiBinding in XAML; otherwise this returns null and the
            // next line throws.
            _textBinding  = System.Windows.Data.BindingOperations.GetMultiBindingExpression(_Value, TextBox.TextProperty);
            // Until an item is assigned, the rule accepts every value that converts to double.
            _textBinding.ParentMultiBinding.ValidationRules.Add(_validationRule);

            _Value.LostFocus += TextBox_LostFocus;
            _Value.KeyUp += TextBox_KeyEnterUpdate;

            DataContextChanged += OnDataContextChanged;
        }
        #endregion Ctor


        #region Eigenschaften
        public bool ValueOutOfRange
        {
            get { return (Boolean)GetValue(ValueOutOfRangeProperty); }
            set { SetValue(ValueOutOfRangeProperty, value); }
        }


        public String FormatString
        {
            get { return (String)GetValue(FormatStringProperty); }
            set { SetValue(FormatStringProperty, value); }
        }
        #endregion Eigenschaften


        #region Ereignisverarbeitung
        void OnDataContextChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is IJetNumericDataItem<double> dataDouble)
            {
                _dataItem = dataDouble;

                // Assigns the item to the rule instance already attached in the constructor, so
                // range checks follow the current item.
                _validationRule.NumericDataItem = dataDouble;

                var fmt = dataDouble.ItemInfo.ValueInfo.Format;
                // Non-matching formats are ignored, and the previous FormatString is kept.
                if (rxFormat.IsMatch(fmt))
                {
                    FormatString = fmt;
                }

                updateUID(_dataItem);
            }
        }

        /// <summary>
        /// Null until a double numeric item has been seen.
        /// </summary>
        public String JetID => _dataItem?.ItemInfo.ID;

        void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            UpdateSource();
        }

        void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                UpdateSource();
            }
        }

        void UpdateSource()
        {
            var input = _Value.Text;
            // Text that is itself a format string changes the display format and is never written
            // to the item.
            if (rxFormat.IsMatch(input))
            {
                FormatString = input;
                return;
            }

            UpdateBindingSource(_textBinding, true);
        }
        #endregion Ereignisverarbeitung


        #region Membervariablen
        /// <summary>
        /// Captured once in the constructor; the XAML binding must therefore exist before this
        /// control's DataContext is used.
        /// </summary>
        readonly System.Windows.Data.MultiBindingExpression _textBinding;
        readonly NumericItemValidationRule<double> _validationRule = new NumericItemValidationRule<double>();
        IJetNumericDataItem<double> _dataItem;
        #endregion Membervariablen
    }
}
