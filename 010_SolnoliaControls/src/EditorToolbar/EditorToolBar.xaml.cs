/*
 * A user control that shows a toolbar header with an icon, a title and a module name, followed by
 * the bar items supplied through Items. The constructor registers the supplied converter as the
 * StateToColorConverter resource, seeds the defaults and subscribes to Items. Each status or check
 * item added to Items then gets its content template from the control's resources once it loads.
 * Header values are dependency properties so they can be bound. IconLeftIsVisible is a derived
 * property, announced through INotifyPropertyChanged when IconLeft is set through its CLR setter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using DevExpress.Xpf.Bars;

namespace Solnolia.Controls.EditorToolbar
{
    /// <summary>
    /// Interaction logic for EditorToolBar.xaml
    /// </summary>
    public partial class EditorToolBar : UserControl, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Backing field for Converter; assigning through the property also registers the converter
        /// as a resource.
        /// </summary>
        private IValueConverter _Converter;

        public static DependencyProperty IconLeftProperty = DependencyProperty.Register("IconLeft", typeof(ImageSource), typeof(EditorToolBar), new PropertyMetadata(null));

        public static DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(EditorToolBar), new PropertyMetadata(null));

        public static DependencyProperty TitleColorProperty = DependencyProperty.Register("TitleColor", typeof(Brush), typeof(EditorToolBar), new PropertyMetadata(null));

        public static DependencyProperty ModuleNameProperty = DependencyProperty.Register("ModuleName", typeof(string), typeof(EditorToolBar), new PropertyMetadata(null));

        public static DependencyProperty ModuleNameColorProperty = DependencyProperty.Register("ModuleNameColor", typeof(Brush), typeof(EditorToolBar), new PropertyMetadata(null));

        public static DependencyProperty ModuleNameFontWeightProperty = DependencyProperty.Register("ModuleNameFontWeight", typeof(FontWeight), typeof(EditorToolBar), new PropertyMetadata(FontWeights.Normal));

        /// <summary>
        /// Default metadata is the int default; the constructor sets the working value.
        /// </summary>
        public static DependencyProperty TitleWidthProperty = DependencyProperty.Register("TitleWidth", typeof(int), typeof(EditorToolBar), new PropertyMetadata(default(int)));

        /// <summary>
        /// The default metadata is null, and the constructor gives each instance its own
        /// collection, because a collection placed in shared metadata would be shared by all
        /// instances.
        /// </summary>
        public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(ObservableCollection<BarItem>), typeof(EditorToolBar), new PropertyMetadata(null));
        #endregion

        #region Constructor
        public EditorToolBar(IValueConverter converter)
        {
            // Converter is set before InitializeComponent, so the StateToColorConverter resource
            // already exists when the markup loads.
            Converter = converter;
            SetCurrentValue(ItemsProperty, new ObservableCollection<BarItem>());

            // Defaults are applied with SetCurrentValue ahead of InitializeComponent, so values
            // assigned later by markup or by callers replace them.
            SetCurrentValue(TitleProperty, string.Empty);
            SetCurrentValue(TitleWidthProperty, 180);
            // Both brushes are opaque black.
            SetCurrentValue(TitleColorProperty, new SolidColorBrush(Color.FromArgb(255, 0, 0, 0)));
            SetCurrentValue(ModuleNameProperty, string.Empty);
            SetCurrentValue(ModuleNameColorProperty, new SolidColorBrush(Color.FromArgb(255, 0, 0, 0)));
            SetCurrentValue(ModuleNameFontWeightProperty, FontWeights.Normal);
            // Subscribing needs the collection created above; without it Items would still be null
            // at this point.
            Items.CollectionChanged += ItemsOnCollectionChanged;

            InitializeComponent();
        }

        #endregion Constructor


        #region Event Handles

        /// <summary>
        /// Picks StatusItemTemplate when TextVisibility is Visible and OnlyStatusItemTemplate when
        /// it is Hidden or Collapsed; FindResource throws if the key is not found.
        /// </summary>
        private void BarStatusItemOnLoaded(object sender, RoutedEventArgs e)
        {
            #region DataTemplate
            ((BarItem)sender).ContentTemplate = ((BarStatusItem)sender).TextVisibility == Visibility.Visible
                ? (DataTemplate)FindResource("StatusItemTemplate")
                : (DataTemplate)FindResource("OnlyStatusItemTemplate");

            #endregion
        }

        /// <summary>
        /// Gives the loaded check item, such as a BarFilterItem or a BarViewItem, the
        /// CheckItemTemplate resource.
        /// </summary>
        private void BarCheckItemOnLoaded(object sender, RoutedEventArgs e)
        {
            #region DataTemplte
            ((BarItem)sender).ContentTemplate = (DataTemplate)FindResource("CheckItemTemplate");

            #endregion
        }

        /// <summary>Hooks the status and check items that are added so they get their item template when loaded.</summary>
        private void ItemsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Remove and Reset notifications carry no new items, so there is nothing to hook.
            if (e.NewItems == null)
                return;
            foreach (var item in e.NewItems)
            {
                // A BarStatusItem is a BarStaticItem and not a BarCheckItem, so each item receives
                // at most one handler; other BarItem types are left untouched here.
                if (item is BarStatusItem statusItem)
                    statusItem.Loaded += BarStatusItemOnLoaded;
                else if (item is BarCheckItem checkItem)
                    checkItem.Loaded += BarCheckItemOnLoaded;
            }
        }

        #endregion Event Handles

        #region Properties
        public IValueConverter Converter
        {            
            get { return _Converter; }
            set { 
                _Converter = value;
                // ResourceDictionary.Add rejects a key that is already present, so the converter
                // can be assigned only once per instance; the constructor does that.
                Resources.Add("StateToColorConverter", _Converter);
            }
        }

        public ImageSource IconLeft
        {
            get { return (ImageSource)GetValue(IconLeftProperty); }

            // IconLeftIsVisible has no dependency property of its own, so this setter announces
            // its change. The name is passed explicitly because CallerMemberName would supply
            // IconLeft instead.
            set { SetValue(IconLeftProperty, value); OnPropertyChanged("IconLeftIsVisible"); }
        }

        public bool IconLeftIsVisible => IconLeft != null;

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }

            set { SetValue(TitleProperty, value); }
        }

        public Brush TitleColor
        {
            get { return (Brush)GetValue(TitleColorProperty); }

            set { SetValue(TitleColorProperty, value); }
        }

        public string ModuleName
        {
            get { return (string)GetValue(ModuleNameProperty); }
            set { SetValue(ModuleNameProperty, value); }
        }

        public Brush ModuleNameColor
        {
            get { return (Brush)GetValue(ModuleNameColorProperty); }

            set { SetValue(ModuleNameColorProperty, value); }
        }

        public FontWeight ModuleNameFontWeight
        {
            get { return (FontWeight)GetValue(ModuleNameFontWeightProperty); }

            set { SetValue(ModuleNameFontWeightProperty, value); }
        }

        public int TitleWidth
        {
            get { return (int)GetValue(TitleWidthProperty); }

            set { SetValue(TitleWidthProperty, value); }
        }

        public ObservableCollection<BarItem> Items
        {
            get { return (ObservableCollection<BarItem>)GetValue(ItemsProperty); }

            set { SetValue(ItemsProperty, value); }
        }

        #endregion Properties
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name when no name is given.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the values are equal under
        /// EqualityComparer&lt;T&gt;.Default; otherwise it stores the value, raises PropertyChanged
        /// and returns true. Example: a field holding 5 set to 5 returns false with no event.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion
    }
}
