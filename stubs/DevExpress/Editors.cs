// Stand-in for the editors of the WPF control suite (DevExpress.Xpf.Editors) that 009/010/011/019 use.
// Each editor is a plain control with an EditValue dependency property and change events.
using System;
using System.Collections;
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
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BaseEdit)d).OnEditValueChanged(e.OldValue, e.NewValue)));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(BaseEdit));

        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public event EditValueChangedEventHandler EditValueChanged;
        public event EditValueChangingEventHandler EditValueChanging;

        protected virtual void OnEditValueChanged(object oldValue, object newValue) =>
            EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(oldValue, newValue));

    }

    /// <summary>A text editor: Text mirrors EditValue.</summary>
    public class TextEditBase : BaseEdit
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(TextEditBase),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TextEditBase)d).EditValue = e.NewValue));
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
        public int CaretIndex { get => SelectionStart + SelectionLength; set { SelectionStart = value; SelectionLength = 0; } }
        public bool SelectAllOnMouseUp { get; set; }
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

    public class TextEdit : TextEditBase { }
    public class ButtonEdit : TextEdit { }

    public class SpinEdit : TextEdit
    {
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(nameof(MinValue), typeof(decimal?), typeof(SpinEdit));
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(nameof(MaxValue), typeof(decimal?), typeof(SpinEdit));
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register(nameof(Increment), typeof(decimal), typeof(SpinEdit), new PropertyMetadata(1m));
        public decimal? MinValue { get => (decimal?)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }
        public decimal? MaxValue { get => (decimal?)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }
        public decimal Increment { get => (decimal)GetValue(IncrementProperty); set => SetValue(IncrementProperty, value); }
    }

    public class ComboBoxEdit : ButtonEdit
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
        public static readonly DependencyProperty CheckedStateContentProperty = DependencyProperty.Register(nameof(CheckedStateContent), typeof(object), typeof(ToggleSwitch));
        public static readonly DependencyProperty UncheckedStateContentProperty = DependencyProperty.Register(nameof(UncheckedStateContent), typeof(object), typeof(ToggleSwitch));
        public object CheckedStateContent { get => GetValue(CheckedStateContentProperty); set => SetValue(CheckedStateContentProperty, value); }
        public object UncheckedStateContent { get => GetValue(UncheckedStateContentProperty); set => SetValue(UncheckedStateContentProperty, value); }
    }

    public class SearchControl : Control
    {
        public static readonly DependencyProperty ShowSearchPanelNavigationButtonsProperty = DependencyProperty.Register(nameof(ShowSearchPanelNavigationButtons), typeof(bool), typeof(SearchControl));
        public bool ShowSearchPanelNavigationButtons { get => (bool)GetValue(ShowSearchPanelNavigationButtonsProperty); set => SetValue(ShowSearchPanelNavigationButtonsProperty, value); }
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(nameof(SearchText), typeof(string), typeof(SearchControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string SearchText { get => (string)GetValue(SearchTextProperty); set => SetValue(SearchTextProperty, value); }
    }
}
