// Stand-in for the editors of the WPF control suite (DevExpress.Xpf.Editors) that 009/010/011/019 use.
// Each editor is a plain control with an EditValue dependency property and its changing/changed events.
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]

namespace DevExpress.Xpf.Editors
{
    public class EditValueChangedEventArgs : RoutedEventArgs
    {
        public EditValueChangedEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public class EditValueChangingEventArgs : RoutedEventArgs
    {
        public EditValueChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; }
        public bool IsCancel { get; set; }
    }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
    public delegate void EditValueChangingEventHandler(object sender, EditValueChangingEventArgs e);

    /// <summary>Base of the editors: holds EditValue and raises EditValueChanging/EditValueChanged.</summary>
    public class BaseEdit : Control
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(BaseEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((BaseEdit)d).OnEditValueChanged(e.OldValue, e.NewValue), (d, v) => ((BaseEdit)d).CoerceEditValue(v)));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(BaseEdit));

        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        /// <summary>The shown text of the value.</summary>
        public virtual string DisplayText => EditValue?.ToString() ?? "";
        public static readonly RoutedEvent EditValueChangedEvent = EventManager.RegisterRoutedEvent(nameof(EditValueChanged), RoutingStrategy.Direct, typeof(EditValueChangedEventHandler), typeof(BaseEdit));
        public event EditValueChangedEventHandler EditValueChanged { add => AddHandler(EditValueChangedEvent, value); remove => RemoveHandler(EditValueChangedEvent, value); }
        public event EditValueChangingEventHandler EditValueChanging;

        protected virtual void OnEditValueChanged(object oldValue, object newValue) =>
            RaiseEvent(new EditValueChangedEventArgs(oldValue, newValue) { RoutedEvent = EditValueChangedEvent });

        /// <summary>Raises EditValueChanging before a new value is taken; a handler that sets IsCancel keeps the old one.</summary>
        private object CoerceEditValue(object value)
        {
            var old = GetValue(EditValueProperty);
            if (Equals(old, value) || EditValueChanging == null) return value;
            var args = new EditValueChangingEventArgs(old, value);
            EditValueChanging(this, args);
            return args.IsCancel ? old : value;
        }

    }

    /// <summary>A text editor: Text mirrors EditValue.</summary>
    public class TextEditBase : BaseEdit
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(TextEditBase),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextChanged));

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (TextEditBase)d;
            if (edit.EditValue?.ToString() != (string)e.NewValue) edit.EditValue = e.NewValue;
        }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
        public int CaretIndex { get => SelectionStart + SelectionLength; set { SelectionStart = value; SelectionLength = 0; } }
        public bool SelectAllOnMouseUp { get; set; }
        public override string DisplayText => Text ?? "";
        public void Select(int start, int length) { SelectionStart = start; SelectionLength = length; }
        public bool AllowSpinOnMouseWheel { get; set; } = true;

        /// <summary>The selected part of Text; setting it replaces that part.</summary>
        public string SelectedText
        {
            get => Text == null ? "" : Text.Substring(Math.Min(SelectionStart, Text.Length), Math.Min(SelectionLength, Math.Max(0, Text.Length - SelectionStart)));
            set
            {
                var text = Text ?? "";
                int start = Math.Min(SelectionStart, text.Length);
                Text = text.Substring(0, start) + value + text.Substring(Math.Min(text.Length, start + SelectionLength));
                SelectionStart = start + (value ?? "").Length;
                SelectionLength = 0;
            }
        }

        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            Text = newValue?.ToString();
            base.OnEditValueChanged(oldValue, newValue);
        }
    }

    public class TextEdit : TextEditBase
    {
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register(nameof(TextWrapping), typeof(TextWrapping), typeof(TextEdit));
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(TextEdit));
        public TextWrapping TextWrapping { get => (TextWrapping)GetValue(TextWrappingProperty); set => SetValue(TextWrappingProperty, value); }
        public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }
    }
    public class ButtonEdit : TextEdit
    {
        public static readonly DependencyProperty AllowDefaultButtonProperty = DependencyProperty.Register(nameof(AllowDefaultButton), typeof(bool?), typeof(ButtonEdit));
        public bool? AllowDefaultButton { get => (bool?)GetValue(AllowDefaultButtonProperty); set => SetValue(AllowDefaultButtonProperty, value); }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public bool IsPopupOpen { get; private set; }
        /// <summary>
        /// This stub only sets the flag, while the suite's editor also opens its drop-down.
        /// </summary>
        public void ShowPopup() => IsPopupOpen = true;
    }

    public class SpinEdit : ButtonEdit
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(decimal), typeof(SpinEdit));
        /// <summary>
        /// Here Value is separate from EditValue, and MinValue, MaxValue and Increment constrain
        /// nothing, while the suite's spin editor keeps Value and EditValue in step and keeps them
        /// within the range.
        /// </summary>
        public decimal Value { get => (decimal)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(nameof(MinValue), typeof(decimal?), typeof(SpinEdit));
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(nameof(MaxValue), typeof(decimal?), typeof(SpinEdit));
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register(nameof(Increment), typeof(decimal), typeof(SpinEdit), new PropertyMetadata(1m));
        public decimal? MinValue { get => (decimal?)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }
        public decimal? MaxValue { get => (decimal?)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }
        public decimal Increment { get => (decimal)GetValue(IncrementProperty); set => SetValue(IncrementProperty, value); }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(ComboBoxEdit));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty DisplayMemberProperty = DependencyProperty.Register(nameof(DisplayMember), typeof(string), typeof(ComboBoxEdit));
        public static readonly DependencyProperty ValueMemberProperty = DependencyProperty.Register(nameof(ValueMember), typeof(string), typeof(ComboBoxEdit));
        public static readonly DependencyProperty IsTextEditableProperty = DependencyProperty.Register(nameof(IsTextEditable), typeof(bool), typeof(ComboBoxEdit), new PropertyMetadata(true));
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public string DisplayMember { get => (string)GetValue(DisplayMemberProperty); set => SetValue(DisplayMemberProperty, value); }
        public string ValueMember { get => (string)GetValue(ValueMemberProperty); set => SetValue(ValueMemberProperty, value); }
        public bool IsTextEditable { get => (bool)GetValue(IsTextEditableProperty); set => SetValue(IsTextEditableProperty, value); }
        public event RoutedEventHandler SelectedIndexChanged;

        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            base.OnEditValueChanged(oldValue, newValue);
            // SelectedItem takes EditValue itself and ValueMember is ignored, while in the suite,
            // when ValueMember is set, EditValue holds that member of the selected item rather
            // than the item.
            SelectedItem = newValue;
            SelectedIndex = ItemsSource?.Cast<object>().ToList().IndexOf(newValue) ?? -1;
            SelectedIndexChanged?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class CheckEdit : BaseEdit
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(nameof(IsChecked), typeof(bool?), typeof(CheckEdit),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((CheckEdit)d).EditValue = e.NewValue));
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(nameof(Content), typeof(object), typeof(CheckEdit));
        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            var value = newValue as bool?;
            IsChecked = value;
            base.OnEditValueChanged(oldValue, newValue);
            if (value == true) Checked?.Invoke(this, new RoutedEventArgs());
            else if (value == false) Unchecked?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class ToggleSwitch : CheckEdit
    {
        /// <summary>A click toggles IsChecked (CommandToggleSwitch of 009 overrides it).</summary>
        protected virtual void OnToggle() { IsChecked = IsChecked != true; }
        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e) { base.OnMouseLeftButtonUp(e); OnToggle(); }
    }

    public class SearchControl : Control
    {
        public static readonly DependencyProperty ShowSearchPanelNavigationButtonsProperty = DependencyProperty.Register("ShowSearchPanelNavigationButtons", typeof(bool), typeof(SearchControl));

        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(nameof(SearchText), typeof(string), typeof(SearchControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string SearchText { get => (string)GetValue(SearchTextProperty); set => SetValue(SearchTextProperty, value); }
    }
}

namespace DevExpress.Xpf.Utils
{
    public static class DependencyPropertyManager
    {
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) =>
            DependencyProperty.Register(name, propertyType, ownerType, typeMetadata);
    }
}
