/*
 * Formats a geometry member view model as its role text followed by its axis name in parentheses,
 * for one-way bindings. The role is read from the view model's MemberRole property directly. Any
 * other input, including null, yields an empty string rather than placeholder text, and
 * ConvertBack throws NotSupportedException.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Solnolia.Motion.Data;
    using Solnolia.Motion.Setup.ViewModel.McxGeo;

    /// <summary>
    ///     Converter that returns the geo-member role name, including its axis name
    /// </summary>
    public class ToDisplayNameConverter : IValueConverter
    {
        #region  Constructors 

        public ToDisplayNameConverter()
        {
        }

        #endregion 

        #region  Public Methods & Operators 

        public virtual object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            var viewModel = o as McxGeoMemberViewModel;
            if (viewModel != null)
            {
                return McxEnumToString.ToString(viewModel.MemberRole) + " (" + viewModel.AxisName + ")";
            }

            return string.Empty;
        }

        public virtual object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion 
    }
}
