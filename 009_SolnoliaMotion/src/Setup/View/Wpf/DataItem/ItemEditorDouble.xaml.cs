/*
 * User control for a double data item whose code-behind only loads its XAML content and declares
 * two bindable settings: FormatString, defaulting to "#.##", and NameVisibility, defaulting to
 * Visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Solnolia.Common;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.Wpf.Resources;
using Solnolia.Motion.Setup.ViewModel;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public partial class ItemEditorDouble : UserControl
    {
        #region DependencyProperties
        /// <summary>
        /// With the "#.##" custom format, 3.14159 shows as 3.14. A value of 0 shows as an empty
        /// string, because # digits are optional.
        /// </summary>
        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register("FormatString", typeof(string), typeof(ItemEditorDouble), new PropertyMetadata("#.##"));
        public static readonly DependencyProperty NameVisibilityProperty = DependencyProperty.Register("NameVisibility", typeof(Visibility), typeof(ItemEditorDouble), new PropertyMetadata(Visibility.Visible));
        #endregion //DependencyProperties


        #region Ctor
        public ItemEditorDouble()
        {
            InitializeComponent();
        }
        #endregion Ctor


        #region Eigenschaften
        public String FormatString
        {
            get { return (String)GetValue(FormatStringProperty); }
            set { SetValue(FormatStringProperty, value); }
        }

        public Visibility NameVisibility
        {
            get { return (Visibility)GetValue(NameVisibilityProperty); }
            set { SetValue(NameVisibilityProperty, value); }
        }
        #endregion Eigenschaften
    }
}
