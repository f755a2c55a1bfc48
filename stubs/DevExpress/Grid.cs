// Stand-in for the grid part of the WPF control suite (DevExpress.Xpf.Grid, .Grid.TreeList) that 009/010/011/019 use.
// Grid, tree list and tree view controls are plain controls over an ItemsSource: rows are the items in order
// (row handle = index), tree list nodes wrap them; columns, views, editors and events are plain state holders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Grid.Internal;
using DevExpress.Xpf.Grid.TreeList;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid/themekeys", "DevExpress.Xpf.Grid")]

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Imitates the DevExpress WPF grid, tree list and tree view controls as plain controls over an
    /// ItemsSource. The rows are the source items in their given order, so a row handle is just a
    /// list index. Sorting, FilterCriteria and grouping are never applied, unlike the real
    /// controls, where handles follow the sorted and filtered view and group rows get negative
    /// handles. Columns, views, editors and event argument types mostly only hold state. Most of
    /// the declared events, such as CustomColumnDisplayText, RowDoubleClick and CellValueChanged,
    /// are never raised here.
    /// </summary>
    public enum GridColumnUnitType { Auto, Pixel, Star }
    public enum MultiSelectMode { None, Single, Row, Cell, MultipleRow, Extended }
    public enum IncrementalSearchMode { Default, Enabled, Disabled, WaitBeforeExecute }
    public enum ScrollAnimationMode { EaseOut, Linear, EaseInOut, Custom }
    public enum PasteMode { Append, Update, Rows }
    public enum BestFitMode { Default, AllRows, VisibleRows, DistinctValues, Smart }
    public enum GridViewNavigationStyle { None, Row, Cell }

    /// <summary>A column width: pixels, or "*" for star sizing.</summary>
    [System.ComponentModel.TypeConverter(typeof(GridColumnWidthConverter))]
    public struct GridColumnWidth
    {
        public GridColumnWidth(double value, GridColumnUnitType unitType = GridColumnUnitType.Pixel) { Value = value; UnitType = unitType; }
        public double Value { get; }
        public GridColumnUnitType UnitType { get; }
        public static implicit operator GridColumnWidth(double value) => new GridColumnWidth(value);
    }

    public class GridColumnWidthConverter : System.ComponentModel.TypeConverter
    {
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            var s = ((string)value).Trim();
            if (s == "Auto") return new GridColumnWidth(1, GridColumnUnitType.Auto);
            if (s.EndsWith("*")) return new GridColumnWidth(s == "*" ? 1 : double.Parse(s.TrimEnd('*'), System.Globalization.CultureInfo.InvariantCulture), GridColumnUnitType.Star);
            return new GridColumnWidth(double.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <summary>A column of a grid: the field it shows and its templates.</summary>
    public class ColumnBase : FrameworkContentElement
    {
        public static readonly DependencyProperty FieldNameProperty = DependencyProperty.Register(nameof(FieldName), typeof(string), typeof(ColumnBase));
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(ColumnBase));
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register(nameof(Visible), typeof(bool), typeof(ColumnBase), new PropertyMetadata(true));
        public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register(nameof(ReadOnly), typeof(bool), typeof(ColumnBase));
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register(nameof(Width), typeof(GridColumnWidth), typeof(ColumnBase));
        public static readonly DependencyProperty CellTemplateProperty = DependencyProperty.Register(nameof(CellTemplate), typeof(DataTemplate), typeof(ColumnBase));
        public static readonly DependencyProperty CellTemplateSelectorProperty = DependencyProperty.Register(nameof(CellTemplateSelector), typeof(DataTemplateSelector), typeof(ColumnBase));
        public static readonly DependencyProperty SortOrderProperty = DependencyProperty.Register(nameof(SortOrder), typeof(ColumnSortOrder), typeof(ColumnBase));

        public string FieldName { get => (string)GetValue(FieldNameProperty); set => SetValue(FieldNameProperty, value); }
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public bool Visible { get => (bool)GetValue(VisibleProperty); set => SetValue(VisibleProperty, value); }
        public bool ReadOnly { get => (bool)GetValue(ReadOnlyProperty); set => SetValue(ReadOnlyProperty, value); }
        public GridColumnWidth Width { get => (GridColumnWidth)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
        public DataTemplate CellTemplate { get => (DataTemplate)GetValue(CellTemplateProperty); set => SetValue(CellTemplateProperty, value); }
        public DataTemplateSelector CellTemplateSelector { get => (DataTemplateSelector)GetValue(CellTemplateSelectorProperty); set => SetValue(CellTemplateSelectorProperty, value); }
        public ColumnSortOrder SortOrder { get => (ColumnSortOrder)GetValue(SortOrderProperty); set => SetValue(SortOrderProperty, value); }
        public double ActualWidth => Width.UnitType == GridColumnUnitType.Pixel ? Width.Value : double.NaN;
        internal DataControlBase Owner { get; set; }
        /// <summary>Place among the visible columns; setting it moves the column there.</summary>
        public int ActualVisibleIndex
        {
            get => Owner == null ? -1 : Owner.Columns.Where(c => c.Visible).ToList<ColumnBase>().IndexOf(this);
            set
            {
                var visible = Owner?.Columns.Where(c => c.Visible).ToList();
                if (visible == null || value < 0 || value >= visible.Count || !Visible) return;
                Owner.Columns.Move(Owner.Columns.IndexOf((GridColumn)this), Owner.Columns.IndexOf(visible[value]));
            }
        }
        public override string ToString() => FieldName;
    }

    public class GridColumn : ColumnBase { }

    /// <summary>The columns of a data control, also found by field name.</summary>
    public class ColumnCollection : ObservableCollection<GridColumn>
    {
        private readonly DataControlBase _owner;
        internal ColumnCollection(DataControlBase owner) { _owner = owner; }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        protected override void InsertItem(int index, GridColumn item) { item.Owner = _owner; base.InsertItem(index, item); }
    }

    public class GridCellData
    {
        public object Row { get; set; }
        public object Value { get; set; }
        public ColumnBase Column { get; set; }
        public RowData RowData { get; set; }
    }

    public class EditGridCellData : GridCellData { }

    public class RowData
    {
        public object Row { get; set; }
        public int RowHandle { get; set; }
    }

    public class GridColumnHeader : Control
    {
        public Editors.PopupBaseEdit ColumnFilterPopup { get; private set; }
        private void UpdateColumnFilterPopup(bool open) => ColumnFilterPopup = new Editors.PopupBaseEdit();
    }
    public class DefaultDataTemplate : DataTemplate { }

    /// <summary>The scrolled rows area of a view: plain scroll offsets, one row per line.</summary>
    public class DataPresenter : Control, System.Windows.Controls.Primitives.IScrollInfo
    {
        public bool CanVerticallyScroll { get; set; } = true;
        public bool CanHorizontallyScroll { get; set; } = true;
        public double ExtentWidth => ActualWidth;
        public double ExtentHeight => ActualHeight;
        public double ViewportWidth => ActualWidth;
        public double ViewportHeight => ActualHeight;
        public double HorizontalOffset { get; private set; }
        public double VerticalOffset { get; private set; }
        public ScrollViewer ScrollOwner { get; set; }
        public void LineUp() => SetVerticalOffset(VerticalOffset - 1);
        public void LineDown() => SetVerticalOffset(VerticalOffset + 1);
        public void LineLeft() => SetHorizontalOffset(HorizontalOffset - 1);
        public void LineRight() => SetHorizontalOffset(HorizontalOffset + 1);
        public void PageUp() => SetVerticalOffset(VerticalOffset - ViewportHeight);
        public void PageDown() => SetVerticalOffset(VerticalOffset + ViewportHeight);
        public void PageLeft() => SetHorizontalOffset(HorizontalOffset - ViewportWidth);
        public void PageRight() => SetHorizontalOffset(HorizontalOffset + ViewportWidth);
        public void MouseWheelUp() => LineUp();
        public void MouseWheelDown() => LineDown();
        public void MouseWheelLeft() => LineLeft();
        public void MouseWheelRight() => LineRight();
        public void SetHorizontalOffset(double offset) => HorizontalOffset = Math.Max(0, offset);
        public void SetVerticalOffset(double offset) => VerticalOffset = Math.Max(0, offset);
        public Rect MakeVisible(System.Windows.Media.Visual visual, Rect rectangle) => rectangle;
    }

    public class CurrentItemChangedEventArgs : RoutedEventArgs
    {
        public CurrentItemChangedEventArgs(object oldItem, object newItem) { OldItem = oldItem; NewItem = newItem; }
        public object OldItem { get; }
        public object NewItem { get; }
    }

    public class ItemsSourceChangedEventArgs : RoutedEventArgs
    {
        public ItemsSourceChangedEventArgs(object oldSource, object newSource) { OldItemsSource = oldSource; NewItemsSource = newSource; }
        public object OldItemsSource { get; }
        public object NewItemsSource { get; }
    }

    public class RowEventArgs : RoutedEventArgs
    {
        public RowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(ColumnBase column, object row, object value) { Column = column; Row = row; Value = value; DisplayText = value?.ToString(); }
        public ColumnBase Column { get; }
        public object Row { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class CustomGroupDisplayTextEventArgs : CustomColumnDisplayTextEventArgs
    {
        public CustomGroupDisplayTextEventArgs(ColumnBase column, object row, object value) : base(column, row, value) { }
    }

    public class ShowingEditorEventArgs : RoutedEventArgs
    {
        public ShowingEditorEventArgs(ColumnBase column, object row) { Column = column; Row = row; }
        public ColumnBase Column { get; }
        public object Row { get; }
        public bool Cancel { get; set; }
    }

    public class RowDoubleClickEventArgs : RoutedEventArgs
    {
        public RowDoubleClickEventArgs(DataViewBase source, int rowHandle) { Source = source; RowHandle = rowHandle; }
        public new DataViewBase Source { get; }
        public int RowHandle { get; }
    }

    public class ColumnHeaderClickEventArgs : RoutedEventArgs
    {
        public ColumnHeaderClickEventArgs(ColumnBase column) { Column = column; }
        public ColumnBase Column { get; }
        public bool AllowSorting { get; set; } = true;
    }

    public class CustomScrollAnimationEventArgs : RoutedEventArgs
    {
        public CustomScrollAnimationEventArgs(double oldOffset, double newOffset) { OldOffset = oldOffset; NewOffset = newOffset; }
        public double OldOffset { get; }
        public double NewOffset { get; }
        public Storyboard Storyboard { get; set; } = new Storyboard();
    }

    public class CellValueChangedEventArgs : RoutedEventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, ColumnBase column, object row, object value, object oldValue)
        {
            RowHandle = rowHandle; Column = column; Row = row; Value = value; OldValue = oldValue;
        }
        public int RowHandle { get; }
        public ColumnBase Column { get; }
        public object Row { get; }
        public object Value { get; }
        public object OldValue { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomGroupDisplayTextEventHandler(object sender, CustomGroupDisplayTextEventArgs e);
    public delegate void CurrentItemChangedEventHandler(object sender, CurrentItemChangedEventArgs e);
    public delegate void ItemsSourceChangedEventHandler(object sender, ItemsSourceChangedEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void ShowingEditorEventHandler(object sender, ShowingEditorEventArgs e);
    public delegate void RowDoubleClickEventHandler(object sender, RowDoubleClickEventArgs e);
    public delegate void ColumnHeaderClickEventHandler(object sender, ColumnHeaderClickEventArgs e);
    public delegate void CustomScrollAnimationEventHandler(object sender, CustomScrollAnimationEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Base of the data controls: items source (rows in order), columns, current/selected items and a view.</summary>
    [ContentProperty(nameof(Columns))]
    public class DataControlBase : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(DataControlBase),
            new PropertyMetadata(null, (d, e) => ((DataControlBase)d).ItemsSourceChanged?.Invoke(d, new ItemsSourceChangedEventArgs(e.OldValue, e.NewValue))));
        public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register(nameof(CurrentItem), typeof(object), typeof(DataControlBase),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DataControlBase)d).CurrentItemChanged?.Invoke(d, new CurrentItemChangedEventArgs(e.OldValue, e.NewValue))));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(DataControlBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty CurrentColumnProperty = DependencyProperty.Register(nameof(CurrentColumn), typeof(ColumnBase), typeof(DataControlBase));
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(nameof(SelectionMode), typeof(MultiSelectMode), typeof(DataControlBase));
        public static readonly DependencyProperty AutoGenerateColumnsProperty = DependencyProperty.Register(nameof(AutoGenerateColumns), typeof(object), typeof(DataControlBase));
        public static readonly DependencyProperty ShowLoadingPanelProperty = DependencyProperty.Register(nameof(ShowLoadingPanel), typeof(bool), typeof(DataControlBase));

        // Set only by the styles of 010's project settings dialog.
        public static readonly DependencyProperty AllowColumnMRUFilterListProperty = DependencyProperty.Register(nameof(AllowColumnMRUFilterList), typeof(bool), typeof(DataControlBase));
        public static readonly DependencyProperty ShowIndicatorProperty = DependencyProperty.Register(nameof(ShowIndicator), typeof(bool), typeof(DataControlBase));
        public static readonly DependencyProperty AllowLiveDataShapingProperty = DependencyProperty.Register(nameof(AllowLiveDataShaping), typeof(bool), typeof(DataControlBase));
        public static readonly DependencyProperty NavigationStyleProperty = DependencyProperty.Register(nameof(NavigationStyle), typeof(GridViewNavigationStyle), typeof(DataControlBase));
        public static readonly DependencyProperty SearchPanelHighlightResultsProperty = DependencyProperty.Register(nameof(SearchPanelHighlightResults), typeof(bool), typeof(DataControlBase));
        public static readonly DependencyProperty SearchPanelIsCloseButtonVisibleProperty = DependencyProperty.Register(nameof(SearchPanelIsCloseButtonVisible), typeof(bool), typeof(DataControlBase));

        public bool AllowColumnMRUFilterList { get => (bool)GetValue(AllowColumnMRUFilterListProperty); set => SetValue(AllowColumnMRUFilterListProperty, value); }
        public bool ShowIndicator { get => (bool)GetValue(ShowIndicatorProperty); set => SetValue(ShowIndicatorProperty, value); }
        public bool AllowLiveDataShaping { get => (bool)GetValue(AllowLiveDataShapingProperty); set => SetValue(AllowLiveDataShapingProperty, value); }
        public GridViewNavigationStyle NavigationStyle { get => (GridViewNavigationStyle)GetValue(NavigationStyleProperty); set => SetValue(NavigationStyleProperty, value); }
        public bool SearchPanelHighlightResults { get => (bool)GetValue(SearchPanelHighlightResultsProperty); set => SetValue(SearchPanelHighlightResultsProperty, value); }
        public bool SearchPanelIsCloseButtonVisible { get => (bool)GetValue(SearchPanelIsCloseButtonVisibleProperty); set => SetValue(SearchPanelIsCloseButtonVisibleProperty, value); }

        private DataViewBase _view;
        public DataControlBase() { Columns = new ColumnCollection(this); }

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object CurrentItem { get => GetValue(CurrentItemProperty); set => SetValue(CurrentItemProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ColumnBase CurrentColumn { get => (ColumnBase)GetValue(CurrentColumnProperty); set => SetValue(CurrentColumnProperty, value); }
        public MultiSelectMode SelectionMode { get => (MultiSelectMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public object AutoGenerateColumns { get => GetValue(AutoGenerateColumnsProperty); set => SetValue(AutoGenerateColumnsProperty, value); }
        public bool ShowLoadingPanel { get => (bool)GetValue(ShowLoadingPanelProperty); set => SetValue(ShowLoadingPanelProperty, value); }
        public ColumnCollection Columns { get; }
        public IList SelectedItems { get; } = new ObservableCollection<object>();
        public CriteriaOperator FilterCriteria { get; set; }

        public DataViewBase View { get => _view; set { _view = value; if (value != null) value.DataControl = this; } }

        public event ItemsSourceChangedEventHandler ItemsSourceChanged;
        public event CurrentItemChangedEventHandler CurrentItemChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomGroupDisplayTextEventHandler CustomGroupDisplayText;
        public event RowEventHandler GroupRowExpanded;
        public event RowEventHandler GroupRowCollapsed;

        /// <summary>The rows: the items of ItemsSource in order.</summary>
        internal IList<object> Rows => (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
        public int VisibleRowCount => Rows.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < Rows.Count;
        public int GetRowHandleByVisibleIndex(int visibleIndex) => IsValidRowHandle(visibleIndex) ? visibleIndex : int.MinValue;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? Rows[rowHandle] : null;

        public object CurrentCellValue
        {
            get => CellValue(CurrentItem, CurrentColumn);
            set { var p = CurrentItem?.GetType().GetProperty(CurrentColumn?.FieldName ?? ""); p?.SetValue(CurrentItem, value); }
        }

        internal static object CellValue(object row, ColumnBase column) =>
            row == null || column?.FieldName == null ? null : row.GetType().GetProperty(column.FieldName)?.GetValue(row);

        /// <summary>Group rows are not formed here: no group value.</summary>
        public object GetGroupRowValue(int rowHandle) => null;
        /// <summary>
        /// The real control returns the value that a group row groups by. ExpandGroupRow, GroupBy,
        /// BeginDataUpdate, EndDataUpdate and RefreshData are empty here, while the real ones
        /// expand groups, group by the column, suspend updates and reload the data.
        /// </summary>
        public void ExpandGroupRow(int rowHandle) { }
        public void GroupBy(string fieldName) { }
        public void BeginDataUpdate() { }
        public void EndDataUpdate() { }
        public void RefreshData() { }
        public void UpdateDefaultStyle() { }
        public void SelectAll() { SelectedItems.Clear(); foreach (var row in Rows) SelectedItems.Add(row); }
        public void UnselectAll() => SelectedItems.Clear();

        /// <summary>Copies the given rows as tab-separated lines of the visible columns.</summary>
        public void CopyRowsToClipboard(IEnumerable<int> rowHandles)
        {
            var columns = Columns.Where(c => c.Visible).ToList();
            var lines = rowHandles.Where(IsValidRowHandle).Select(h => string.Join("\t", columns.Select(c => CellValue(GetRow(h), c))));
            Clipboard.SetText(string.Join(Environment.NewLine, lines));
        }
    }

    [ContentProperty(nameof(Columns))]
    public class GridControl : DataControlBase { }

    [ContentProperty(nameof(Columns))]
    public class TreeListControl : DataControlBase { }

    [ContentProperty(nameof(Columns))]
    public class TreeViewControl : DataControlBase { }

    /// <summary>Base of the views of a data control: focus, the active editor and row navigation.</summary>
    public class DataViewBase : Control, ITableView
    {
        public static readonly DependencyProperty FocusedRowHandleProperty = DependencyProperty.Register(nameof(FocusedRowHandle), typeof(int), typeof(DataViewBase), new PropertyMetadata(-1));
        public static readonly DependencyProperty ColumnHeaderStyleProperty = DependencyProperty.Register(nameof(ColumnHeaderStyle), typeof(Style), typeof(DataViewBase));

        public DataControlBase DataControl { get; internal set; }
        public int FocusedRowHandle { get => (int)GetValue(FocusedRowHandleProperty); set => SetValue(FocusedRowHandleProperty, value); }
        public Style ColumnHeaderStyle { get => (Style)GetValue(ColumnHeaderStyleProperty); set => SetValue(ColumnHeaderStyleProperty, value); }
        public Editors.BaseEdit ActiveEditor { get; protected set; }
        public bool AllowClipboardPaste { get; set; } = true;
        public PasteMode PasteMode { get; set; }
        public bool AllowScrollAnimation { get; set; }
        public ScrollAnimationMode ScrollAnimationMode { get; set; }
        public bool SearchPanelAllowFilter { get; set; }
        public string SearchString { get; set; }
        public IncrementalSearchMode IncrementalSearchMode { get; set; }
        public double RowMinHeight { get; set; } = 20;
        private ClipboardPasteHelper _pasteHelper;
        protected ClipboardPasteHelper ClipboardPasteHelper => _pasteHelper ?? (_pasteHelper = new ClipboardPasteHelper(this));
        protected ClipboardPasteManager ClipboardPasteManager => new ClipboardPasteManager(this, ClipboardPasteHelper);

        public event ShowingEditorEventHandler ShowingEditor;
        public event RowDoubleClickEventHandler RowDoubleClick;
        public event CustomScrollAnimationEventHandler CustomScrollAnimation;
        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>Opens an editor on the focused cell unless a ShowingEditor handler cancels.</summary>
        public void ShowEditor() => ShowEditor(false);
        public void ShowEditor(bool selectAll)
        {
            var args = new ShowingEditorEventArgs(DataControl?.CurrentColumn, DataControl?.GetRow(FocusedRowHandle));
            ShowingEditor?.Invoke(this, args);
            // Always makes a TextEdit that holds the raw cell value, whatever the column is set to
            // edit with. In the real view the editor follows the column's edit settings and sits
            // inside the cell.
            if (!args.Cancel) ActiveEditor = new Editors.TextEdit { EditValue = DataControlBase.CellValue(args.Row, args.Column) };
        }

        public void HideEditor() => ActiveEditor = null;
        /// <summary>
        /// Does nothing here; the real view scrolls the given row into sight.
        /// </summary>
        public void ScrollIntoView(int rowHandle) { }
        public void MoveNextRow() { if (DataControl != null && DataControl.IsValidRowHandle(FocusedRowHandle + 1)) FocusedRowHandle++; }
        protected void MoveNextCell() => MoveCell(1);
        protected void MovePrevCell() => MoveCell(-1);

        private void MoveCell(int step)
        {
            var columns = DataControl?.Columns.Where(c => c.Visible).ToList();
            if (columns == null || columns.Count == 0) return;
            int i = columns.IndexOf(DataControl.CurrentColumn as GridColumn) + step;
            if (i >= 0 && i < columns.Count) DataControl.CurrentColumn = columns[i];
        }

        /// <summary>
        /// Always null here; the real view returns the cell's element when that cell is realized on
        /// screen.
        /// </summary>
        public FrameworkElement GetCellElementByRowHandleAndColumn(int rowHandle, ColumnBase column) => null;
        public virtual void OnPaste() { }
        /// <summary>
        /// The search panel and the search navigation methods below are empty here, unlike the real
        /// view, which shows the panel and moves between matches.
        /// </summary>
        public void ShowSearchPanel(bool moveFocus) { }
        public void SearchResultNext() { }
        public void SearchResultPrev() { }
        public void IncrementalSearchMoveNext() { }
        public void IncrementalSearchMovePrev() { }

        /// <summary>Copies the value of the focused cell (a one-cell range).</summary>
        public void CopyCellsToClipboard(int startRowHandle, ColumnBase startColumn, int endRowHandle, ColumnBase endColumn)
        {
            var value = DataControlBase.CellValue(DataControl?.GetRow(startRowHandle), startColumn);
            if (value != null) Clipboard.SetText(value.ToString());
        }
    }

    public class GridViewBase : DataViewBase { }

    public class TableView : GridViewBase
    {
        public static readonly DependencyProperty AutoWidthProperty = DependencyProperty.Register(nameof(AutoWidth), typeof(bool), typeof(TableView));
        public static readonly DependencyProperty TreeViewPropertyNameProperty = DependencyProperty.Register(nameof(TreeViewPropertyName), typeof(string), typeof(TableView));
        public bool AllowBestFit { get; set; }
        public bool AllowPerPixelScrolling { get; set; }
        public bool AutoScrollOnSorting { get; set; }
        public bool AutoWidth { get => (bool)GetValue(AutoWidthProperty); set => SetValue(AutoWidthProperty, value); }
        public string TreeViewPropertyName { get => (string)GetValue(TreeViewPropertyNameProperty); set => SetValue(TreeViewPropertyNameProperty, value); }
        public BestFitMode BestFitMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>A node of a tree list: its content, its child nodes and its place among the shown rows.</summary>
    public class TreeListNode
    {
        public TreeListNode() { Nodes = new TreeListNodeCollection(this); }
        public TreeListNode(object content) : this() { Content = content; }
        public object Content { get; set; }
        public bool IsExpanded { get; set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodeCollection Nodes { get; }
        public int RowHandle { get; internal set; } = -1;
        public bool IsVisible => ParentNode == null || (ParentNode.IsExpanded && ParentNode.IsVisible);
        public int VisibleIndex => IsVisible ? RowHandle : -1;
    }

    public class TreeListNodeCollection : ObservableCollection<TreeListNode>
    {
        private readonly TreeListNode _owner;
        public TreeListNodeCollection(TreeListNode owner) { _owner = owner; }
        protected override void InsertItem(int index, TreeListNode item) { item.ParentNode = _owner; base.InsertItem(index, item); }
    }

    /// <summary>Walks nodes depth-first, optionally only the shown ones (below expanded parents).</summary>
    public class TreeListNodeIterator : IEnumerable<TreeListNode>
    {
        private readonly IEnumerable<TreeListNode> _nodes;
        private readonly bool _visibleOnly;
        public TreeListNodeIterator(IEnumerable<TreeListNode> nodes, bool visibleOnly) { _nodes = nodes; _visibleOnly = visibleOnly; }
        public TreeListNodeIterator(TreeListNode node) : this(new[] { node }, false) { }

        public IEnumerator<TreeListNode> GetEnumerator() => Walk(_nodes).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private IEnumerable<TreeListNode> Walk(IEnumerable<TreeListNode> nodes)
        {
            foreach (var node in nodes)
            {
                yield return node;
                if (!_visibleOnly || node.IsExpanded)
                    foreach (var child in Walk(node.Nodes)) yield return child;
            }
        }
    }

    public class TreeListNodeEventArgs : RoutedEventArgs
    {
        public TreeListNodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public object Row => Node?.Content;
    }

    public class TreeListUnboundColumnDataEventArgs : EventArgs
    {
        public TreeListUnboundColumnDataEventArgs(TreeListNode node, ColumnBase column, bool isGetData, object value) { Node = node; Column = column; IsGetData = isGetData; Value = value; }
        public TreeListNode Node { get; }
        public ColumnBase Column { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }

    public class TreeListViewHitInfo
    {
        public TreeListViewHitInfo(int rowHandle, ColumnBase column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public ColumnBase Column { get; }
    }

    public delegate void TreeListNodeEventHandler(object sender, TreeListNodeEventArgs e);
    public delegate void TreeListCustomColumnDisplayTextEventHandler(object sender, TreeList.TreeListCustomColumnDisplayTextEventArgs e);

    /// <summary>A tree list view: nodes (one per row of the items source unless set), expand/collapse and focus.</summary>
    public class TreeListView : DataViewBase
    {
        private readonly TreeListNode _root = new TreeListNode { IsExpanded = true };
        public TreeListView() { DataProvider = CreateDataProvider(); }

        internal TreeListDataProvider DataProvider { get; }
        /// <summary>
        /// No nodes are made from ItemsSource here; Nodes stays empty until code adds nodes, while
        /// the real view builds its nodes from the bound data.
        /// </summary>
        public TreeListNodeCollection Nodes => _root.Nodes;

        public event TreeListNodeEventHandler NodeExpanded;
        public event TreeListNodeEventHandler NodeCollapsed;
        public event TreeListCustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        protected virtual TreeListDataProvider CreateDataProvider() => new TreeListDataProvider(this);

        /// <summary>The shown nodes in order; their index is the row handle.</summary>
        private List<TreeListNode> ShownNodes()
        {
            var shown = new TreeListNodeIterator(Nodes, true).ToList();
            for (int i = 0; i < shown.Count; i++) shown[i].RowHandle = i;
            return shown;
        }

        public TreeListNode GetNodeByRowHandle(int rowHandle)
        {
            var shown = ShownNodes();
            return rowHandle >= 0 && rowHandle < shown.Count ? shown[rowHandle] : null;
        }

        public TreeListNode GetNodeByContent(object content) => new TreeListNodeIterator(Nodes, false).FirstOrDefault(n => Equals(n.Content, content));

        public TreeListNode FocusedNode
        {
            get => GetNodeByRowHandle(FocusedRowHandle);
            set { ShownNodes(); FocusedRowHandle = value?.RowHandle ?? -1; }
        }

        public void ExpandNode(int rowHandle) => SetExpanded(GetNodeByRowHandle(rowHandle), true);
        public void CollapseNode(int rowHandle) => SetExpanded(GetNodeByRowHandle(rowHandle), false);
        public void CollapseAllNodes() { foreach (var node in new TreeListNodeIterator(Nodes, false)) SetExpanded(node, false); }

        private void SetExpanded(TreeListNode node, bool expanded)
        {
            if (node == null || node.IsExpanded == expanded || node.Nodes.Count == 0) return;
            node.IsExpanded = expanded;
            (expanded ? NodeExpanded : NodeCollapsed)?.Invoke(this, new TreeListNodeEventArgs(node));
        }

        /// <summary>Row and column at a point: rows are RowMinHeight high, columns take their pixel widths.</summary>
        public TreeListViewHitInfo CalcHitInfo(Point point)
        {
            int row = (int)(point.Y / RowMinHeight);
            if (GetNodeByRowHandle(row) == null) row = -1;
            ColumnBase column = null;
            double x = 0;
            foreach (var c in DataControl?.Columns.Where(c => c.Visible) ?? Enumerable.Empty<ColumnBase>())
            {
                double w = double.IsNaN(c.ActualWidth) ? 100 : c.ActualWidth;
                if (point.X >= x && point.X < x + w) { column = c; break; }
                x += w;
            }
            return new TreeListViewHitInfo(row, column);
        }

        /// <summary>
        /// The element d is ignored: the focused row and current column come back whatever is
        /// passed, while the real overload finds the row and column that contain d.
        /// </summary>
        public TreeListViewHitInfo CalcHitInfo(DependencyObject d) => new TreeListViewHitInfo(FocusedRowHandle, DataControl?.CurrentColumn);
    }

    public interface IChildNodesSelector
    {
        IEnumerable SelectChildren(object item);
    }
}

namespace DevExpress.Xpf.Grid.TreeList
{
    public class TreeListCustomColumnDisplayTextEventArgs : CustomColumnDisplayTextEventArgs
    {
        public TreeListCustomColumnDisplayTextEventArgs(TreeListNode node, ColumnBase column, object value) : base(column, node?.Content, value) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class TreeListDataProvider
    {
        public TreeListDataProvider(TreeListView view) { View = view; DataController = CreateDataController(); }
        public TreeListView View { get; }
        internal TreeListDataController DataController { get; }
        protected virtual TreeListDataController CreateDataController() => new TreeListDataController(this);
    }

    public class TreeListDataController
    {
        public TreeListDataController(TreeListDataProvider dataProvider) { DataProvider = dataProvider; }
        public TreeListDataProvider DataProvider { get; }
        public virtual void SaveNodesState() { }
        public virtual void RestoreFocusState() { }
    }

    public class TreeListNodeWrapper { }
}
