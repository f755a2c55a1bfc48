/*
 * Diagnostics page code-behind that supplies a converter turning one bit of a uint flag word into
 * a bool.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Solnolia.Motion.Setup.ViewModel.McxGeo;

namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    public partial class GeoDiagnostics : GeoSetupPage
    {
        public GeoDiagnostics()
        {
            // The converter is added before InitializeComponent so the markup's resource lookups
            // can find it.
            Resources.Add("ConverterFlagToBool", new FlagToBool());
            InitializeComponent();
        }

        public class FlagToBool : IValueConverter
        {
            public virtual object Convert(object o, Type type, object parameter, CultureInfo culture)
            {
                var uInt32 = o is uint u ? u : (uint)0;
                var numCaseFlag = parameter is int i ? i : -1;
                // Example: the value 5 (binary 101) gives true for parameter 2 and false for
                // parameter 1. A non-uint value counts as 0, and a parameter that is not an int or
                // lies outside 0..31 gives false.
                return 0 <= numCaseFlag && numCaseFlag < 32 && (uInt32 & (1u << numCaseFlag)) != 0;
            }

            public virtual object ConvertBack(object o, Type type, object parameter, CultureInfo culture) => throw new NotSupportedException();
        }
    }
}
