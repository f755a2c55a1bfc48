/*
 * Supplies the code-behind for a geometry setup page and registers two helpers as page resources
 * before its XAML loads. The template selector maps each geometry view model's Config.GeoType to
 * the key of a DataTemplate resource. The name converter formats the same view model as its type
 * text followed by its name in parentheses. Both act only on McxGeoViewModel items: the selector
 * returns null for anything else, and the converter falls back to the Unknown text.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Solnolia.Motion.Data;
    using Solnolia.Motion.Interfaces;
    using Solnolia.Motion.Setup.ViewModel.McxGeo;

    /// <summary>
    ///     Interaction logic for GeoConfigKinematics.xaml
    /// </summary>
    public partial class GeoConfigKinematics : GeoSetupPage
    {
        #region  Constructors 

        public GeoConfigKinematics()
        {
            // These are added before InitializeComponent so that StaticResource references to the
            // two keys in the XAML can resolve while the markup is loading.
            this.Resources.Add("NameConverter", new NameConverter());
            this.Resources.Add("KinematicsDataTemplateSelector", new KinematicsDataTemplateSelector());

            this.InitializeComponent();
        }

        #endregion 

        /// <summary>
        ///     Template selector for data templates of the kinematics cell display
        /// </summary>
        public class KinematicsDataTemplateSelector : DataTemplateSelector
        {
            #region  Constructors 

            static KinematicsDataTemplateSelector()
            {
                mapDataTemplates = new Dictionary<GeoType, string>()
                {
                    { GeoType.Unknown,      "GeoUnknown"    },
                    { GeoType.Cartesian,    "GeoCartesian"  },
                    { GeoType.Scara,        "GeoScara"      },
                    { GeoType.Delta2D,      "GeoDelta2D"    },
                    { GeoType.Delta3D,      "GeoDelta3D"    },
                    { GeoType.Serial6Ax,    "GeoSerial6Ax"  },
                };

                // Looks up every GeoType value once. A value with no entry throws
                // KeyNotFoundException here, which surfaces as a TypeInitializationException the
                // first time the selector type is used, rather than later during template
                // selection.
                foreach (var geotype in (GeoType[])Enum.GetValues(typeof(GeoType)))
                {
                    _ = mapDataTemplates[geotype];
                }
            }

            #endregion 

            #region  Public Methods & Operators 

            /// <summary>
            /// Returns null, so WPF falls back to its default presentation, when the container is
            /// not a FrameworkElement or the item is not an McxGeoViewModel. For example,
            /// Config.GeoType Scara resolves to "GeoScara", which FindResource searches for up the
            /// container's resource tree and throws on if no resource has that key.
            /// </summary>
            public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
            {
                var element = container as System.Windows.FrameworkElement;
                if (element != null)
                {
                    var viewModel = item as McxGeoViewModel;
                    if (viewModel != null)
                    {
                        var resourceName = mapDataTemplates[viewModel.Config.GeoType];
                        return element.FindResource(resourceName) as System.Windows.DataTemplate;
                    }
                }

                return null;
            }

            #endregion 

            #region  Static Fields 

            private static readonly IDictionary<GeoType, string> mapDataTemplates;

            #endregion 
        }

        /// <summary>
        ///     Converter that returns the geo-head type as string
        /// </summary>
        public class NameConverter : IValueConverter
        {
            #region  Constructors 

            public NameConverter()
            {
            }

            #endregion 

            #region  Public Methods & Operators 

            public virtual object Convert(object o, Type type, object parameter, CultureInfo culture)
            {
                var viewModel = o as McxGeoViewModel;

                // A null or non-view-model input still yields text: the Unknown type text followed
                // by " ()".
                return McxEnumToString.ToString(viewModel == null ? GeoType.Unknown : viewModel.Config.GeoType) + " (" + (viewModel == null ? string.Empty : viewModel.Name) + ")";
            }

            public virtual object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
            {
                // The converter is one-way, so a TwoWay binding through it fails on write-back.
                throw new NotSupportedException();
            }

            #endregion 
        }
    }
}
