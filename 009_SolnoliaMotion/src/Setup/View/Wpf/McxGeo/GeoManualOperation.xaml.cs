/*
 * Provides the code-behind for a setup page that offers manual move operations in a combo box and
 * chooses each operation's parameter template. The selector's static map, keyed by localized
 * strings from the resource table, serves two purposes: it supplies the combo box entries and it
 * resolves each selected string to a template key. The entries are rebuilt whenever the data
 * context changes, and the orientation entry is offered only for Scara geometry.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using Solnolia.Motion.Data;
    using Solnolia.Motion.Interfaces;
    using Solnolia.Motion.Setup.ViewModel.McxGeo;

    /// <summary>
    ///     Interaction logic for GeoManualOperation.xaml
    /// </summary>
    public partial class GeoManualOperation : GeoSetupPage
    {
        #region  Constructors 

        public GeoManualOperation()
        {
            this.Resources.Add("ParameterDataTemplateSelector", new ParameterDataTemplateSelector());

            this.InitializeComponent();
            // Subscribed after InitializeComponent, so entries are filled only when a data context
            // is assigned or replaced, not during construction.
            this.DataContextChanged += this.OnDataContextChanged;
        }
        #endregion 

        #region  Methods 

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.UpdateManualOperations();
        }

        /// <summary>
        ///     Template selector for data templates of the command parameter display
        /// </summary>
        private class ParameterDataTemplateSelector : DataTemplateSelector
        {
            #region  Static Fields 

            /// <summary>
            /// Public so that UpdateManualOperations can enumerate its keys as the combo box items.
            /// If two of the looked-up strings were identical, the initializer would throw an
            /// ArgumentException on the duplicate key.
            /// </summary>
            public static readonly IDictionary<string, string> mapDataTemplates;

            #endregion 

            #region  Constructors 

            static ParameterDataTemplateSelector()
            {
                mapDataTemplates = new Dictionary<string, string>()
                {
                    { MotionResources.Strings.GetString(82280),    "MovePtpParam"          },
                    { MotionResources.Strings.GetString(82281),    "MoveOrientationParam"  },
                    { MotionResources.Strings.GetString(82270),    "MoveLinearParam"       },
                };
            }

            #endregion 

            #region  Public Methods & Operators 

            public override DataTemplate SelectTemplate(object item, DependencyObject container)
            {
                var element = container as FrameworkElement;
                if (element != null)
                {
                    var resourceKey = item as string;
                    if (resourceKey != null)
                    {
                        // A string that is not one of the keys throws KeyNotFoundException, so the
                        // items given to this selector must come from this map.
                        var resourceName = mapDataTemplates[resourceKey];
                        return element.FindResource(resourceName) as DataTemplate;
                    }
                }

                return null;
            }

            #endregion 
        }
        private void UpdateManualOperations()
        {
            // Cleared first so that switching data contexts never leaves stale entries. With a
            // null view model the list stays empty and nothing is selected.
            this._cbSelectMoveOperation.Items.Clear();
            if (this.ViewModel == null)
            {
                return;
            }

            foreach (var item in ParameterDataTemplateSelector.mapDataTemplates.Keys)
            {
                // Compares against a fresh lookup of the same resource id, which maps to
                // "MoveOrientationParam". That entry is added only when Config.GeoType is Scara,
                // and all other entries are always added.
                if (!item.Equals(MotionResources.Strings.GetString(82281))
                    || this.ViewModel.Config.GeoType == GeoType.Scara)
                {
                    this._cbSelectMoveOperation.Items.Add(item);
                }
            }

            // Selects the first entry that was added, so a move operation is already chosen after
            // each rebuild.
            this._cbSelectMoveOperation.SelectedIndex = 0;
        }

        #endregion 
    }
}
