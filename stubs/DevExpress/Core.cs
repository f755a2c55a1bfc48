// Stand-in for the core, layout, diagram, chart and data parts of the WPF control suite (DevExpress.Xpf.Core(.Native),
// .Xpf.LayoutControl, .Xpf.Diagram, .Diagram.Core, .Xpf.Charts, .Xpf.PropertyGrid, DevExpress.Data(.Filtering)) that
// 009/010/011/019 use. Plain WPF elements and value holders.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Layout;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/diagram", "DevExpress.Xpf.Diagram")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/propertygrid", "DevExpress.Xpf.PropertyGrid")]

namespace DevExpress.Xpf.Core
{
    public class DXTabItem : TabItem { }

    public class Theme
    {
        public static readonly Theme Office2019White = new Theme("Office2019White");
        public Theme(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>Holds the theme name of an element (attached property).</summary>
    public static class ThemeManager
    {
        public static readonly DependencyProperty ThemeNameProperty = DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        public static string GetThemeName(DependencyObject d) => (string)d.GetValue(ThemeNameProperty);
        public static void SetThemeName(DependencyObject d, string value) => d.SetValue(ThemeNameProperty, value);
    }
}

namespace DevExpress.Xpf.Core.Native
{
    /// <summary>Walks the visual tree below an element, depth-first.</summary>
    public class VisualTreeEnumerator : IEnumerator<DependencyObject>
    {
        private readonly DependencyObject _root;
        private readonly Stack<DependencyObject> _pending = new Stack<DependencyObject>();
        public VisualTreeEnumerator(DependencyObject root) { _root = root; Reset(); }
        public DependencyObject Current { get; private set; }
        object System.Collections.IEnumerator.Current => Current;

        public bool MoveNext()
        {
            if (_pending.Count == 0) return false;
            Current = _pending.Pop();
            int count = Current is Visual || Current is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetChildrenCount(Current) : 0;
            for (int i = count - 1; i >= 0; i--) _pending.Push(VisualTreeHelper.GetChild(Current, i));
            return true;
        }

        public void Reset() { _pending.Clear(); _pending.Push(_root); Current = null; }
        public void Dispose() { }
    }

    /// <summary>True when the value equals the converter parameter (an enum value).</summary>
    public class EnumEqualityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => Equals(value, parameter);
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
            value is bool b && b ? parameter : System.Windows.Data.Binding.DoNothing;
    }

    /// <summary>Renders an .svg resource as an image source; no SVG renderer stands in here, so items show without a glyph.</summary>
    public static class WpfSvgRenderer
    {
        public static ImageSource CreateImageSource(Uri uri, object arg2, object arg3, object arg4, object arg5, object arg6, bool flag1, bool flag2) => null;
        public static ImageSource CreateImageSource(Uri uri) => null;
    }
}

namespace DevExpress.Xpf.LayoutControl
{
    public enum GroupBoxState { Normal, Minimized, Maximized }

    public class GroupBox : HeaderedContentControl
    {
        /// <summary>
        /// Setting State only stores the value in this stub, while the suite's group box collapses
        /// itself for Minimized and enlarges itself for Maximized.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register(nameof(State), typeof(GroupBoxState), typeof(GroupBox));
        public GroupBoxState State { get => (GroupBoxState)GetValue(StateProperty); set => SetValue(StateProperty, value); }
    }

    public enum Dock { None, Left, Top, Right, Bottom, Client }

    /// <summary>A panel whose children dock to its sides (attached Dock property).</summary>
    public class DockLayoutControl : Panel
    {
        /// <summary>
        /// This panel overrides no measure or arrange step, so its children get no docked layout
        /// here, unlike the suite's control, which places each child by its Dock value.
        /// </summary>
        public static readonly DependencyProperty DockProperty = DependencyProperty.RegisterAttached("Dock", typeof(Dock), typeof(DockLayoutControl));
        public static void SetDock(UIElement element, Dock value) => element.SetValue(DockProperty, value);
    }
}

namespace DevExpress.Xpf.PropertyGrid
{
    /// <summary>
    /// An empty control in this stub, so no properties show, unlike the suite's grid, which lists
    /// the properties of its selected object.
    /// </summary>
    public class PropertyGridControl : Control { }
}

namespace DevExpress.Xpf.Charts
{
    public class Chart3DControl : Control
    {
        public bool EnableRuntimeZooming { get; set; }
        public double ZoomPercent { get; set; } = 100;
        public double HorizontalScrollPercent { get; set; }
        public double VerticalScrollPercent { get; set; }
    }
}

namespace DevExpress.Xpf.Diagram
{
    /// <summary>An item of a diagram: a content control at a position, with connection points and connectors.</summary>
    public class DiagramItem : ContentControl, IDiagramItem
    {
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(nameof(Position), typeof(Point), typeof(DiagramItem));
        public static readonly DependencyProperty CanMoveProperty = DependencyProperty.Register(nameof(CanMove), typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public static readonly DependencyProperty CanResizeProperty = DependencyProperty.Register(nameof(CanResize), typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public static readonly DependencyProperty CanRotateProperty = DependencyProperty.Register(nameof(CanRotate), typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public static readonly DependencyProperty CanSelectProperty = DependencyProperty.Register(nameof(CanSelect), typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));

        public Point Position { get => (Point)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
        public bool CanMove { get => (bool)GetValue(CanMoveProperty); set => SetValue(CanMoveProperty, value); }
        public bool CanResize { get => (bool)GetValue(CanResizeProperty); set => SetValue(CanResizeProperty, value); }
        public bool CanRotate { get => (bool)GetValue(CanRotateProperty); set => SetValue(CanRotateProperty, value); }
        public bool CanSelect { get => (bool)GetValue(CanSelectProperty); set => SetValue(CanSelectProperty, value); }
        public DiagramPointCollection ConnectionPoints { get; set; } = new DiagramPointCollection();
        internal readonly List<IDiagramConnector> Incoming = new List<IDiagramConnector>();
        internal readonly List<IDiagramConnector> Outgoing = new List<IDiagramConnector>();
        public IEnumerable<IDiagramConnector> IncomingConnectors => Incoming;
        public IEnumerable<IDiagramConnector> OutgoingConnectors => Outgoing;
    }

    public class DiagramShape : DiagramItem { }
    public class DiagramContentItem : DiagramItem { }

    /// <summary>A connector from a begin item (at one of its points) to an end item or a free end point.</summary>
    public class DiagramConnector : DiagramItem, IDiagramConnector
    {
        private IDiagramItem _beginItem, _endItem;
        public ConnectorType Type { get; set; }
        public bool CanDragBeginPoint { get; set; } = true;
        public Brush Stroke { get; set; }
        public int BeginItemPointIndex { get; set; } = -1;
        public int EndItemPointIndex { get; set; } = -1;
        public Point BeginPoint { get; set; }
        public Point EndPoint { get; set; }
        public DiagramPointCollection Points { get; set; } = new DiagramPointCollection();

        public IDiagramItem BeginItem
        {
            get => _beginItem;
            set { (_beginItem as DiagramItem)?.Outgoing.Remove(this); _beginItem = value; (value as DiagramItem)?.Outgoing.Add(this); }
        }

        public IDiagramItem EndItem
        {
            get => _endItem;
            set { (_endItem as DiagramItem)?.Incoming.Remove(this); _endItem = value; (value as DiagramItem)?.Incoming.Add(this); }
        }

        /// <summary>The begin point: the begin item's connection point (relative to its size) or BeginPoint.</summary>
        public Point ActualBeginPoint
        {
            get
            {
                if (!(_beginItem is DiagramItem item) || BeginItemPointIndex < 0 || BeginItemPointIndex >= item.ConnectionPoints.Count) return BeginPoint;
                var p = item.ConnectionPoints[BeginItemPointIndex];
                double width = double.IsNaN(item.Width) ? 0 : item.Width, height = double.IsNaN(item.Height) ? 0 : item.Height;
                return new Point(item.Position.X + p.X * width, item.Position.Y + p.Y * height);
            }
        }

        /// <summary>
        /// Does nothing in this stub, while the suite's connector recalculates its route between
        /// its ends.
        /// </summary>
        public void UpdateRoute() { }
    }

    public class DiagramContainer : DiagramItem
    {
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(nameof(Items), typeof(object), typeof(DiagramContainer));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(nameof(ItemTemplate), typeof(DataTemplate), typeof(DiagramContainer));
        public object Items { get => GetValue(ItemsProperty); set => SetValue(ItemsProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
    }

    public class DiagramRoot : DiagramContainer { }
    public class DiagramItemCollection : ObservableCollection<DiagramItem> { }

    public class DiagramSelectionChangedEventArgs : EventArgs { }
    public class DiagramZoomFactorChangedEventArgs : EventArgs { }

    public class DiagramDeletingItemsEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public DiagramDeletingItemsEventArgs(IList<DiagramItem> items) { Items = items; }
        public IList<DiagramItem> Items { get; }
        public bool Cancel { get; set; }
    }

    public class DiagramItemBoundsChangedEventArgs : EventArgs
    {
        public DiagramItemBoundsChangedEventArgs(DiagramItem item, Point newPosition) { Item = item; NewPosition = newPosition; }
        public DiagramItem Item { get; }
        public Point NewPosition { get; }
    }

    public class DiagramConnectionChangedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public DiagramConnectionChangedEventArgs(DiagramConnector connector, ConnectorPointType connectorPointType, IDiagramItem oldItem, IDiagramItem newItem)
        {
            Connector = connector; ConnectorPointType = connectorPointType; OldItem = oldItem; NewItem = newItem;
        }
        public DiagramConnector Connector { get; }
        public ConnectorPointType ConnectorPointType { get; }
        public IDiagramItem OldItem { get; }
        public IDiagramItem NewItem { get; }
    }

    /// <summary>A property that a diagram saves for an item through a getter and setter.</summary>
    public class PropertyDescriptorProxy
    {
        public PropertyDescriptorProxy(string name, Func<object, object> getter, Action<object, object> setter) { Name = name; Getter = getter; Setter = setter; }
        public string Name { get; }
        public Func<object, object> Getter { get; }
        public Action<object, object> Setter { get; }
    }

    public class DiagramCustomGetSerializableItemPropertiesEventArgs : EventArgs
    {
        public DiagramCustomGetSerializableItemPropertiesEventArgs(Type itemType) { ItemType = itemType; }
        public Type ItemType { get; }
        public IList<PropertyDescriptorProxy> Properties { get; } = new List<PropertyDescriptorProxy>();
        public PropertyDescriptorProxy CreateProxyProperty<TItem, TValue>(string name, Func<TItem, TValue> getter, Action<TItem, TValue> setter) =>
            new PropertyDescriptorProxy(name, o => getter((TItem)o), (o, v) => setter((TItem)o, (TValue)v));

        /// <summary>The form 019's MAK machine editor calls, with lambdas over the item as object.</summary>
        public PropertyDescriptorProxy CreateProxyProperty<TValue>(string name, Func<object, TValue> getter, Action<object, TValue> setter) =>
            CreateProxyProperty<object, TValue>(name, getter, setter);
    }

    public class DiagramLayersController
    {
        public Rect VisibleArea { get; set; }
    }

    public class DiagramLayersHost
    {
        public DiagramLayersController Controller { get; } = new DiagramLayersController();
    }

    public class DiagramController
    {
        /// <summary>
        /// A fixed default size in this stub, while the suite's diagram derives the page bounds
        /// from its page settings.
        /// </summary>
        public Rect ActualPageBounds { get; set; } = new Rect(0, 0, 800, 600);
        public DiagramLayersHost LayersHost { get; } = new DiagramLayersHost();
    }

    /// <summary>A diagram: its items, the selection, zoom, and the item/connection events.</summary>
    public class DiagramControl : Control
    {
        public static readonly DependencyProperty ZoomFactorProperty = DependencyProperty.Register(nameof(ZoomFactor), typeof(double), typeof(DiagramControl),
            new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DiagramControl)d).ZoomFactorChanged?.Invoke(d, new DiagramZoomFactorChangedEventArgs())));
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(DiagramControl));
        public static readonly DependencyProperty AllowEditingProperty = DependencyProperty.Register(nameof(AllowEditing), typeof(bool), typeof(DiagramControl), new PropertyMetadata(true));
        public static readonly DependencyProperty IsThemeManagingEnabledProperty = DependencyProperty.Register(nameof(IsThemeManagingEnabled), typeof(bool), typeof(DiagramControl));

        public double ZoomFactor { get => (double)GetValue(ZoomFactorProperty); set => SetValue(ZoomFactorProperty, value); }
        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public bool AllowEditing { get => (bool)GetValue(AllowEditingProperty); set => SetValue(AllowEditingProperty, value); }
        public bool IsThemeManagingEnabled { get => (bool)GetValue(IsThemeManagingEnabledProperty); set => SetValue(IsThemeManagingEnabledProperty, value); }
        public ObservableCollection<DiagramItem> Items { get; } = new ObservableCollection<DiagramItem>();
        public IList<DiagramItem> SelectedItems { get; } = new List<DiagramItem>();
        public DiagramController Controller { get; } = new DiagramController();

        /// <summary>
        /// This stub raises only ZoomFactorChanged, through the ZoomFactor metadata, and never
        /// raises the other events, unlike the suite's diagram, which raises them as items are
        /// selected, deleted, moved or connected, or properties are saved.
        /// </summary>
        public event EventHandler<DiagramSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<DiagramDeletingItemsEventArgs> DeletingItems;
        public event EventHandler<DiagramDeletingItemsEventArgs> ItemsDeleting;
        public event EventHandler<DiagramItemBoundsChangedEventArgs> ItemBoundsChanged;
        public event EventHandler<DiagramConnectionChangedEventArgs> ConnectionChanged;
        public event EventHandler<DiagramZoomFactorChangedEventArgs> ZoomFactorChanged;
        public event EventHandler<DiagramCustomGetSerializableItemPropertiesEventArgs> CustomGetSerializableItemProperties;

        /// <summary>
        /// Only divides by ZoomFactor here, while the suite's conversion also accounts for the
        /// scroll offset, so results differ once the view is scrolled.
        /// </summary>
        public Point PointToDocument(Point point) => new Point(point.X / ZoomFactor, point.Y / ZoomFactor);
        /// <summary>
        /// Does nothing in this stub, while the suite's diagram zooms so the page fits the view.
        /// </summary>
        public void FitToPage() { }
        /// <summary>
        /// This stub ignores both alignment arguments and puts the point at the top-left corner of
        /// the visible area, keeping its size, while the suite aligns the point as the arguments
        /// ask.
        /// </summary>
        public void ScrollToPoint(Point point, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment) =>
            Controller.LayersHost.Controller.VisibleArea = new Rect(point, Controller.LayersHost.Controller.VisibleArea.Size);
        /// <summary>
        /// Does nothing in this stub, while the suite's diagram arranges the items as a tree below
        /// the given roots.
        /// </summary>
        public void ApplyTreeLayout(IEnumerable<DiagramItem> roots, SplitToConnectedComponentsMode? splitMode) { }
    }
}

namespace DevExpress.Diagram.Core
{
    public enum ConnectorType { Straight, Curved, RightAngle }
    public enum ConnectorPointType { Begin, End }

    /// <summary>Points relative to an item's size (0..1).</summary>
    public class DiagramPointCollection : List<Point>
    {
        public DiagramPointCollection() { }
        public DiagramPointCollection(IEnumerable<Point> points) : base(points) { }
    }

    public interface IDiagramItem
    {
        Point Position { get; set; }
        DiagramPointCollection ConnectionPoints { get; }
        IEnumerable<IDiagramConnector> IncomingConnectors { get; }
        IEnumerable<IDiagramConnector> OutgoingConnectors { get; }
    }

    public interface IDiagramConnector : IDiagramItem
    {
        IDiagramItem BeginItem { get; set; }
        IDiagramItem EndItem { get; set; }
        int BeginItemPointIndex { get; set; }
        int EndItemPointIndex { get; set; }
        Point EndPoint { get; set; }
        Point ActualBeginPoint { get; }
        DiagramPointCollection Points { get; set; }
    }
}

namespace DevExpress.Diagram.Core.Layout
{
    public enum SplitToConnectedComponentsMode { AllComponents, None }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual }

    /// <summary>A filter condition; conditions join with &amp; and |.</summary>
    public class CriteriaOperator
    {
        public static CriteriaOperator operator &(CriteriaOperator left, CriteriaOperator right) =>
            left is null ? right : right is null ? left : new GroupOperator(GroupOperatorType.And, left, right);
        public static CriteriaOperator operator |(CriteriaOperator left, CriteriaOperator right) =>
            left is null ? right : right is null ? left : new GroupOperator(GroupOperatorType.Or, left, right);
    }

    public enum GroupOperatorType { And, Or }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType operatorType, params CriteriaOperator[] operands) { OperatorType = operatorType; Operands = operands; }
        public GroupOperatorType OperatorType { get; }
        public IList<CriteriaOperator> Operands { get; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) { PropertyName = propertyName; Value = value; OperatorType = type; }
        public string PropertyName { get; }
        public object Value { get; }
        public BinaryOperatorType OperatorType { get; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }

    public class AccordionControlElement
    {
        public ElementStyle Style { get; set; }
    }

    public class AppearanceObject
    {
        public System.Drawing.Color ForeColor { get; set; }
    }

    public class AccordionElementBaseViewInfo
    {
        public System.Drawing.Rectangle HeaderBounds { get; set; }
    }

    /// <summary>Draws on a WinForms graphics surface.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(System.Drawing.Graphics graphics) { Graphics = graphics; }
        public System.Drawing.Graphics Graphics { get; }
        public System.Drawing.Pen GetPen(System.Drawing.Color color) => new System.Drawing.Pen(color);
        public void DrawLine(System.Drawing.Pen pen, System.Drawing.Point p1, System.Drawing.Point p2) => Graphics?.DrawLine(pen, p1, p2);
    }

    /// <summary>Custom drawing of an accordion element: the default parts draw on request; Handled skips the default.</summary>
    public class CustomDrawElementEventArgs : EventArgs
    {
        public CustomDrawElementEventArgs(AccordionControlElement element, GraphicsCache cache, AppearanceObject appearance, AccordionElementBaseViewInfo objectInfo)
        {
            Element = element; Cache = cache; Appearance = appearance; ObjectInfo = objectInfo;
        }
        public AccordionControlElement Element { get; }
        public GraphicsCache Cache { get; }
        public AppearanceObject Appearance { get; }
        public AccordionElementBaseViewInfo ObjectInfo { get; }
        public bool Handled { get; set; }
        /// <summary>
        /// These three methods do nothing in this stub, while the suite's methods draw the
        /// element's default image, text and context buttons.
        /// </summary>
        public void DrawImage() { }
        public void DrawText() { }
        public void DrawContextButtons() { }
    }
}
