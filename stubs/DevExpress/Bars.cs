// Stand-in for the tool bar part of the WPF control suite (DevExpress.Xpf.Bars) that 009/010/019 use.
// Bar items are plain content elements with dependency properties (content, command, check state, edit value).
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]

namespace DevExpress.Xpf.Bars
{
    public enum BarItemAlignment { Default, Near, Far, Left, Right }
    public enum BarItemDisplayMode { Default, Content, ContentAndGlyph }
    public enum GlyphSize { Default, Small, Large, Custom }

    public class ItemClickEventArgs : RoutedEventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>An item of a tool bar.</summary>
    [ContentProperty(nameof(Content))]
    public class BarItem : FrameworkContentElement, ICommandSource
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(nameof(Content), typeof(object), typeof(BarItem));
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(BarItem));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(BarItem));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register(nameof(ContentTemplate), typeof(DataTemplate), typeof(BarItem));
        public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register(nameof(Glyph), typeof(System.Windows.Media.ImageSource), typeof(BarItem));
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register(nameof(IsVisible), typeof(bool), typeof(BarItem), new PropertyMetadata(true));
        public static readonly DependencyProperty AlignmentProperty = DependencyProperty.Register(nameof(Alignment), typeof(BarItemAlignment), typeof(BarItem));
        public static readonly DependencyProperty BarItemDisplayModeProperty = DependencyProperty.Register(nameof(BarItemDisplayMode), typeof(BarItemDisplayMode), typeof(BarItem));
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register(nameof(Margin), typeof(Thickness), typeof(BarItem));

        public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public GlyphSize GlyphSize { get; set; }
        public DataTemplate ContentTemplate { get => (DataTemplate)GetValue(ContentTemplateProperty); set => SetValue(ContentTemplateProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public IInputElement CommandTarget => null;
        public System.Windows.Media.ImageSource Glyph { get => (System.Windows.Media.ImageSource)GetValue(GlyphProperty); set => SetValue(GlyphProperty, value); }
        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public BarItemAlignment Alignment { get => (BarItemAlignment)GetValue(AlignmentProperty); set => SetValue(AlignmentProperty, value); }
        public BarItemDisplayMode BarItemDisplayMode { get => (BarItemDisplayMode)GetValue(BarItemDisplayModeProperty); set => SetValue(BarItemDisplayModeProperty, value); }
        public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }

        /// <summary>
        /// Nothing raises this event or runs Command in this stub; in DevExpress, clicking the item
        /// raises ItemClick and executes Command.
        /// </summary>
        public event ItemClickEventHandler ItemClick;
    }

    public class BarButtonItem : BarItem { }
    public class BarStaticItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(nameof(IsChecked), typeof(bool?), typeof(BarCheckItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        /// <summary>
        /// GroupIndex is a plain number here; in DevExpress, checking an item unchecks the others
        /// with the same GroupIndex.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        public bool IsThreeState { get; set; }
        public bool AllowUncheckInGroup { get; set; }
    }

    public class BarEditItem : BarItem
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(BarEditItem), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty EditWidthProperty = DependencyProperty.Register(nameof(EditWidth), typeof(double), typeof(BarEditItem), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty EditTemplateProperty = DependencyProperty.Register(nameof(EditTemplate), typeof(DataTemplate), typeof(BarEditItem));
        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public double EditWidth { get => (double)GetValue(EditWidthProperty); set => SetValue(EditWidthProperty, value); }
        public DataTemplate EditTemplate { get => (DataTemplate)GetValue(EditTemplateProperty); set => SetValue(EditTemplateProperty, value); }
    }

    /// <summary>A tool bar: a control holding bar items.</summary>
    [ContentProperty(nameof(Items))]
    public class ToolBarControl : Control
    {
        /// <summary>
        /// No template is set in this stub, so the items are not shown; DevExpress renders them as
        /// tool bar buttons and editors.
        /// </summary>
        public ObservableCollection<BarItem> Items { get; } = new ObservableCollection<BarItem>();
        public bool ShowDragWidget { get; set; } = true;
        public bool AllowCustomizationMenu { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
    }

    public class BarCheckItemLinkControl : Control { }
}
