/*
 * Maps a bound int to a brush through a lookup table passed to the constructor, with transparent
 * for non-int input or values not in the table. Parameterless subclasses fix the table so they can
 * be declared as XAML resources: one covers error types 1 to 3, and a family highlights exactly
 * one status value in green-yellow.
 */
using System.Windows.Data;
using System.Windows.Media;
using System.Collections.Generic;
using System;

namespace Solnolia.Motion.Setup.View.Wpf.Resources
{
    public class IntValueToBrushConverter : IValueConverter
    {
        /// <summary>
        /// The dictionary is kept by reference, not copied, so later changes by its owner affect
        /// conversions.
        /// </summary>
        private readonly IDictionary<int, Brush> _mapValueToBrush;

        public IntValueToBrushConverter(IDictionary<int, Brush> mapValueToBrush)
        {
            _mapValueToBrush = mapValueToBrush;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Transparent is the default for boxed values that are not int (a long or an enum
            // fails the is-int test) and for ints missing from the table.
            Brush returnValue = Brushes.Transparent;

            if (value is int)
            {
                int v = (int)value;
                if (_mapValueToBrush.ContainsKey(v))
                {
                    returnValue = _mapValueToBrush[v];
                }
            }

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ErrorTypeToBrushConverter : IntValueToBrushConverter
    {
        /// <summary>
        /// Example: 2 gives yellow and 3 gives red; 1, 0 or any other value gives transparent.
        /// </summary>
        public ErrorTypeToBrushConverter() : base(new Dictionary<int, Brush>()
        {
            { 1, Brushes.Transparent },
            { 2, Brushes.Yellow },
            { 3, Brushes.Red }
        })
        { }
    }

    public class StatusValueToBrushConverter : IntValueToBrushConverter
    {
        /// <summary>
        /// The table has one key. For StatusValue2ToBrushConverter a bound 2 gives green-yellow,
        /// and 0, 1, 3 or any other value gives transparent.
        /// </summary>
        public StatusValueToBrushConverter(int value) : base(new Dictionary<int, Brush>()
        {
            { value, Brushes.GreenYellow}
        })
        { }
    }

    public class StatusValue0ToBrushConverter : StatusValueToBrushConverter
    {
        public StatusValue0ToBrushConverter() : base(0)
        { }
    }

    public class StatusValue1ToBrushConverter : StatusValueToBrushConverter
    {
        public StatusValue1ToBrushConverter() : base(1)
        { }
    }

    public class StatusValue2ToBrushConverter : StatusValueToBrushConverter
    {
        public StatusValue2ToBrushConverter() : base(2)
        { }
    }

    public class StatusValue3ToBrushConverter : StatusValueToBrushConverter
    {
        public StatusValue3ToBrushConverter() : base(3)
        { }
    }

    public class StatusValue4ToBrushConverter : StatusValueToBrushConverter
    {
        public StatusValue4ToBrushConverter() : base(4)
        { }
    }
}
