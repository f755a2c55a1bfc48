/*
 * Supplies the code-behind for a setup page that lists geometry members, registering a per-member
 * template selector and a name converter as page resources before the XAML loads. The selector
 * maps a member view model's MemberRole to a DataTemplate key. The converter formats the role from
 * Config.MemberRole together with the axis name. This NameConverter is a separate nested class
 * from the one on the kinematics page, and each page registers its own instance under the same key
 * in its own resources.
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
    ///     Interaction logic for GeoConfigKinematicsMemberLegacy.xaml
    /// </summary>
    public partial class GeoConfigKinematicsMemberLegacy : GeoSetupPage
    {
        #region  Constructors 

        public GeoConfigKinematicsMemberLegacy()
        {
            // Added before InitializeComponent so that StaticResource lookups in the XAML find
            // both keys while the markup is parsed.
            this.Resources.Add("NameConverter", new NameConverter());
            this.Resources.Add("MemberKinematicsDataTemplateSelector", new MemberKinematicsDataTemplateSelector());

            this.InitializeComponent();
        }

        #endregion 

        /// <summary>
        ///     Template selector for data templates of the member cell display
        /// </summary>
        public class MemberKinematicsDataTemplateSelector : DataTemplateSelector
        {
            #region  Constructors 

            static MemberKinematicsDataTemplateSelector()
            {
                // Several roles share one template. CartX, CartY and CartZ all map to
                // "GeoMemberCartesian", and both Delta2D arms map to "GeoMemberDeltaMember". Roles
                // with no dedicated template fall back to "GeoMemberUnknown": the Cartesian
                // wrists, ScaraWristE, and every Delta3D and Serial6Ax role.
                mapDataTemplates = new Dictionary<GeoMemberRole, string>()
                {
                    { GeoMemberRole.None,               "GeoMemberUnknown"          },
                    { GeoMemberRole.CartX,              "GeoMemberCartesian"        },
                    { GeoMemberRole.CartY,              "GeoMemberCartesian"        },
                    { GeoMemberRole.CartZ,              "GeoMemberCartesian"        },
                    { GeoMemberRole.CartWristD,         "GeoMemberUnknown"          },
                    { GeoMemberRole.CartWristE,         "GeoMemberUnknown"          },
                    { GeoMemberRole.CartWristF,         "GeoMemberUnknown"          },
                    { GeoMemberRole.ScaraShoulder,      "GeoMemberScaraShoulder"    },
                    { GeoMemberRole.ScaraElbow,         "GeoMemberScaraElbow"       },
                    { GeoMemberRole.ScaraVertical,      "GeoMemberScaraVertical"    },
                    { GeoMemberRole.ScaraWristD,        "GeoMemberScaraWrist"       },
                    { GeoMemberRole.ScaraWristE,        "GeoMemberUnknown"          },
                    { GeoMemberRole.Delta2DArmLeft,     "GeoMemberDeltaMember"      },
                    { GeoMemberRole.Delta2DArmRight,    "GeoMemberDeltaMember"      },
                    { GeoMemberRole.Delta3DArmA,        "GeoMemberUnknown"          },
                    { GeoMemberRole.Delta3DArmB,        "GeoMemberUnknown"          },
                    { GeoMemberRole.Delta3DArmC,        "GeoMemberUnknown"          },
                    { GeoMemberRole.Delta3DWristD,      "GeoMemberUnknown"          },
                    { GeoMemberRole.Delta3DWristE,      "GeoMemberUnknown"          },
                    { GeoMemberRole.Delta3DWristF,      "GeoMemberUnknown"          },
                    { GeoMemberRole.Serial6AxA,         "GeoMemberUnknown"          },
                    { GeoMemberRole.Serial6AxB,         "GeoMemberUnknown"          },
                    { GeoMemberRole.Serial6AxC,         "GeoMemberUnknown"          },
                    { GeoMemberRole.Serial6AxD,         "GeoMemberUnknown"          },
                    { GeoMemberRole.Serial6AxE,         "GeoMemberUnknown"          },
                    { GeoMemberRole.Serial6AxF,         "GeoMemberUnknown"          },
                };

                // Indexes each GeoMemberRole once, so a role added to the enum without an entry
                // here throws KeyNotFoundException during type initialization instead of at the
                // first selection.
                foreach (var geomemberrole in (GeoMemberRole[])Enum.GetValues(typeof(GeoMemberRole)))
                {
                    _ = mapDataTemplates[geomemberrole];
                }
            }

            #endregion 

            #region  Public Methods & Operators 

            /// <summary>
            /// Returns null when the container is not a FrameworkElement or the item is not an
            /// McxGeoMemberViewModel. A ScaraElbow member, for example, resolves to
            /// "GeoMemberScaraElbow", and FindResource throws if no resource has that key.
            /// </summary>
            public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
            {
                var element = container as System.Windows.FrameworkElement;
                if (element != null)
                {
                    var viewModel = item as McxGeoMemberViewModel;
                    if (viewModel != null)
                    {
                        // The template is chosen from the view model's own MemberRole property,
                        // while the name converter below reads Config.MemberRole.
                        var resourceName = mapDataTemplates[viewModel.MemberRole];
                        return element.FindResource(resourceName) as System.Windows.DataTemplate;
                    }
                }

                return null;
            }

            #endregion 

            #region  Static Fields 

            private static readonly IDictionary<GeoMemberRole, string> mapDataTemplates;

            #endregion 
        }

        /// <summary>
        ///     Converter that returns the geo-member role name, including its axis name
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
                var viewModel = o as McxGeoMemberViewModel;

                // A null or foreign input produces the None role text followed by " ()", never
                // null.
                return McxEnumToString.ToString(viewModel == null ? GeoMemberRole.None : viewModel.Config.MemberRole) + " (" + (viewModel == null ? string.Empty : viewModel.AxisName) + ")";
            }

            public virtual object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
            {
                // Conversion is one-way only.
                throw new NotSupportedException();
            }

            #endregion 
        }
    }
}
