/*
 * LED-style control that marks one chosen value of an integer enumeration item and labels itself
 * with that value's option name. When the DataContext becomes an IJetIntEnumDataItem, it stores
 * the item and its enum description, sets the UID and refreshes Text. Assigning ValueTrue through
 * its CLR property also refreshes Text. Either order of the DataContext and ValueTrue arriving
 * therefore ends with a matching label.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public partial class ItemStatusLed : ValueEditorBase
    {
        #region DependencyProperties
        public static readonly DependencyProperty ColorFalseProperty = DependencyProperty.Register("ColorFalse", typeof(Brush), typeof(ItemStatusLed), new PropertyMetadata(Brushes.Transparent));
        public static readonly DependencyProperty ColorTrueProperty = DependencyProperty.Register("ColorTrue", typeof(Brush), typeof(ItemStatusLed), new PropertyMetadata(Brushes.GreenYellow));
        /// <summary>
        /// A default of -1 selects no particular value until one is assigned.
        /// </summary>
        public static readonly DependencyProperty ValueTrueProperty = DependencyProperty.Register("ValueTrue", typeof(Int32), typeof(ItemStatusLed), new PropertyMetadata(-1));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(String), typeof(ItemStatusLed), new PropertyMetadata(string.Empty));
        #endregion //DependencyProperties


        #region Ctor

        public ItemStatusLed()
        {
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

        public Int32 ValueTrue
        {
            get { return (Int32)GetValue(ValueTrueProperty); }
            set
            {
                SetValue(ValueTrueProperty, value);
                // Runs after SetValue so that UpdateName reads the new ValueTrue.
                UpdateName();
            }
        }

        public String Text
        {
            get { return (String)GetValue(TextProperty); }
            // Private setter: Text is derived only from ValueTrue and the enum options.
            private set { SetValue(TextProperty, value); }
        }
        #endregion Eigenschaften


        #region Ereignisverarbeitung
        void OnDataContextChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is IJetIntEnumDataItem dataInt)
            {
                _dataItem = dataInt;
                // The option list is captured once per DataContext change and reused by every
                // later UpdateName.
                _enumItem = dataInt.ItemInfo.ValueInfo.EnumItem;
                updateUID(_dataItem);

                UpdateName();

                return;
            }
        }
        #endregion Ereignisverarbeitung
        

        #region Eigene Methoden
        void UpdateName()
        {
            // Example: with ValueTrue 3 and an option of value 3, Text becomes that option's name.
            // If no option matches, or no enum item is known yet, Text becomes "(3)".
            var option = _enumItem?.Options.FirstOrDefault(o => o.Value == ValueTrue);
            Text = option == null ? $"({ValueTrue})" : option.Name;
        }
        #endregion Eigene Methoden


        #region Membervariablen
        IJetIntEnumDataItem _dataItem;
        /// <summary>
        /// Enum description of the current item; null until an enumeration item arrives.
        /// </summary>
        Solnolia.Common.DataTypes.IJetEnumItem _enumItem;
        #endregion Membervariablen
    }
}
