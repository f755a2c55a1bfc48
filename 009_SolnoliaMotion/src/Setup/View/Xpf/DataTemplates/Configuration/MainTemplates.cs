/*
 * Holds two helpers for configuration views. A multi-value converter shows one of three gear
 * images by comparing a factor with a divisor. A template selector chooses the data template for a
 * ConfigurationViewModel from the kinematic type of its geo view model. The two share no state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


using System.Windows.Data;
using System.Windows.Markup;
using System.Windows;
using Solnolia.Motion.Setup.ViewModel.McxGeo;
using Solnolia.Motion.Interfaces;
using DevExpress.Xpf.Grid;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Solnolia.Motion.Setup.View.Xpf.ViewModels;
using Solnolia.Motion.Data.Kinematic;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.Configuration
{
    public class FactorDivisorToImageMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// Keyed by the sign of the factor-to-divisor comparison; the three bitmaps are loaded once
        /// for each converter instance, from pack URIs.
        /// </summary>
        readonly Dictionary<int,BitmapSource> imageMap = new Dictionary<int, BitmapSource>{
            { -1, new BitmapImage(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Gear_SL.png")) },
            { 0, new BitmapImage(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Gear_Equal.png")) },
            {+1, new BitmapImage(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Gear_LS.png")) },
        };
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Both values must be boxed Int32; any other type, or fewer than two values, gives
            // null.
            if ((values != null) && (values.Length>1) &&(values[0] is Int32) && (values[1] is Int32))
            {
                var factor = (int)values[0];
                var divisor = (int)values[1];

                // CompareTo may return any negative or positive int, so Math.Sign reduces it to a
                // map key: factor 2, divisor 5 gives -1 (Gear_SL); 5 and 5 give 0; 8 and 5 give
                // +1.
                var s = Math.Sign(factor.CompareTo(divisor));
                return imageMap[s];
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.Configuration.MainTemplates
{
    public class MainTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each template starts as a new DefaultDataTemplate, so a property left unset in XAML
        /// still returns a template rather than null.
        /// </summary>
        public DataTemplate GeoDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate DeltaDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate Delta3DDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate TechnoDataTemplate { get; set; } = new DefaultDataTemplate();

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The techno template is returned for anything not handled below: another item type, a
            // non-geo view model, a null kinematic type or an unlisted type ID.
            DataTemplate replyTemplate = TechnoDataTemplate;

            if (item is ConfigurationViewModel cvm)
            {
                if (cvm.ViewModel is IMcxGeoViewModel geovm)
                {
                    var classID = geovm.KinematicType?.ID;
                    // The ID is cast to a nullable AxisGroupTypeID, so a null ID matches no case
                    // and keeps the fallback.
                    switch ((AxisGroupTypeID?)classID)
                    {
                        case AxisGroupTypeID.GEO_CARTESIAN_2D:
                        case AxisGroupTypeID.GEO_CARTESIAN_3D:
                        case AxisGroupTypeID.GEO_SCARA:
                            replyTemplate = GeoDataTemplate;
                            break;

                        case AxisGroupTypeID.GEO_DELTA_2D:
                            replyTemplate = DeltaDataTemplate;
                            break;

                        case AxisGroupTypeID.GEO_DELTA_3D:
                            replyTemplate = Delta3DDataTemplate;
                            break;
                    }
                }
            }

            return replyTemplate;
        }
    }
}
