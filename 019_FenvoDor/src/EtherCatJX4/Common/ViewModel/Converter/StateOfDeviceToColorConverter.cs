/*
 * Maps EtherCAT state names to brushes: init is gray, preOperational and saveOperational are
 * orange, operational is green. Any other string, including invalidLicense, is red. Matching is
 * exact and case-sensitive.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using RASClient.Contracts.Enums;

namespace FenvoDor.EtherCatJX4.Common.ViewModel.Converter
{
    internal class StateOfDeviceToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string stateString)
            {
                switch (stateString)
                {
                    case "init":
                        return Brushes.Gray;
                    case "preOperational":
                        return Brushes.Orange;
                    case "operational":
                        return Brushes.Green;
                    case "saveOperational":
                        return Brushes.Orange;
                    case "invalidLicense":
                        return Brushes.Red;
                    default:
                        return Brushes.Red;
                }
            }

            // A value that is not a string keeps an existing SolidColorBrush. Anything else,
            // including null, becomes transparent.
            return value is SolidColorBrush ? value : Brushes.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws, so only one-way bindings can use this converter.
            throw new NotImplementedException();
        }
    }
}
