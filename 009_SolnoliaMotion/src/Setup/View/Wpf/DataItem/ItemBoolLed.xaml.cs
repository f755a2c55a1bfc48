/*
 * LED-style control that shows a boolean or a single bit of an integer status. The constructor
 * registers a FlagToBoolConverter under a resource key before InitializeComponent runs, so lookups
 * of that key during XAML loading can find it. When the DataContext becomes an integer data item,
 * the control keeps that item and derives its UID through the base class. ColorTrue and ColorFalse
 * choose the brushes for the two states, defaulting to YellowGreen and Transparent.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public partial class ItemBoolLed : ValueEditorBase
    {
        #region DependencyProperties
        public static readonly DependencyProperty ColorFalseProperty = DependencyProperty.Register("ColorFalse", typeof(Brush), typeof(ItemBoolLed), new PropertyMetadata(Brushes.Transparent));
        public static readonly DependencyProperty ColorTrueProperty = DependencyProperty.Register("ColorTrue", typeof(Brush), typeof(ItemBoolLed), new PropertyMetadata(Brushes.YellowGreen));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(Boolean), typeof(ItemBoolLed), new PropertyMetadata(false));
        #endregion //DependencyProperties


        public class FlagToBoolConverter : IValueConverter
        {
            /// <summary>
            /// Converts an integer status to true when the bit named by the converter parameter is
            /// set.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                Boolean result = false;

                try
                {
                    var status = System.Convert.ToInt32(value);
                    var bitIndex = System.Convert.ToInt32(parameter);
                    // Example: status 6 with parameter 1 gives 6 & 2 = 2, which is true; parameter
                    // 0 gives 6 & 1 = 0, which is false. C# masks the shift count to its low five
                    // bits, so 33 tests bit 1.
                    result = (status & (1 << bitIndex)) > 0;
                }
                catch (Exception ex)
                {
                    // A value or parameter that cannot convert to Int32 is traced, and the result
                    // stays false. Convert.ToInt32 turns null into 0, so a null parameter tests
                    // bit 0.
                    Trace.WriteLine(ex);
                }

                return result;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Used one-way only; writing a bit back to a status is not supported.
                throw new NotSupportedException();
            }
        }


        #region Ctor

        public ItemBoolLed()
        {
            // Added before InitializeComponent so the converter already exists when the XAML
            // resolves its key.
            Resources.Add("ConverterFlagToBool", new FlagToBoolConverter());
            InitializeComponent();

            DataContextChanged += OnDataContextChanged;
        }
        #endregion Ctor


        #region Eigenschaften
        public Brush ColorFalse
        {
            get { return (Brush)GetValue(ColorFalseProperty); }
            set { SetValue(ColorFalseProperty, value); }
        }

        public Brush ColorTrue
        {
            get { return (Brush)GetValue(ColorTrueProperty); }
            set { SetValue(ColorTrueProperty, value); }
        }

        public Boolean Value
        {
            get { return (Boolean)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        #endregion Eigenschaften


        #region Ereignisverarbeitung
        /// <summary>
        /// Only integer items are taken. Any other DataContext leaves the previous item and UID in
        /// place.
        /// </summary>
        void OnDataContextChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is IJetDataItem<int> dataInt)
            {
                _dataItem = dataInt;
                updateUID(_dataItem);
            }
        }
        #endregion Ereignisverarbeitung


        #region Membervariablen
        /// <summary>
        /// Latest integer item seen in the DataContext; null until one arrives.
        /// </summary>
        IJetDataItem<Int32> _dataItem;
        #endregion Membervariablen
    }
}
