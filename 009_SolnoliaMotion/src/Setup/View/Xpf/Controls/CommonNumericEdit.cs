/*
 * A DevExpress spin editor that exchanges values with its data item through PendingEditValue and
 * can throttle how often outside changes reach the displayed EditValue. The Value binding feeds
 * PendingEditValue through a double/int-to-decimal converter. Each change is pushed into EditValue
 * either at once or, when MinTimeBetweenUpdate is set, no more often than that many milliseconds.
 * Edits in the box flow the other way: they are copied into PendingEditValue, whose two-way
 * binding writes them back to Value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;
using DevExpress.Mvvm.UI;
using System.Windows.Data;
using Solnolia.Motion.Setup.Model.DataItems;
namespace Solnolia.Motion.Setup.View.Xpf.Controls
{
  public class CommonNumericEdit : SpinEdit
  {
    /// <summary>
    /// Two-way by default, so edits copied here reach the Value binding source.
    /// </summary>
    public static readonly DependencyProperty PendingEditValueProperty = DependencyProperty.Register("PendingEditValue", typeof(object), typeof(CommonNumericEdit), new FrameworkPropertyMetadata((object) null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(CommonNumericEdit.OnPendingEditValueChanged)));

        public object PendingEditValue
        {
            get => GetValue(PendingEditValueProperty);
            // Bindings set the dependency property directly and skip this setter. InvokeFunction
            // therefore runs only when code assigns the property, as OnEditValuePropertyChanged
            // does, and only if the last edit happened with keyboard focus inside the editor.
            set
            {
                SetValue(PendingEditValueProperty, value);

                if (valueEditedByUser)
                {
                    var dataItem = (this.DataContext as IMcxDataItem);
                    dataItem?.InvokeFunction();
                }
            }
        }

        public static readonly DependencyProperty EditValuePropertyChangedHandler = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(CommonNumericEdit), new PropertyMetadata(null, new PropertyChangedCallback(OnEditValuePropertyChanged)));

    private const int InstantUpdateEditValue = -1;
    private DispatcherTimer _throttleTimer;
    /// <summary>
    /// Set on every EditValueChanging from IsKeyboardFocusWithin and kept until the next one.
    /// </summary>
    private bool valueEditedByUser = false;

        private static void OnEditValuePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      CommonNumericEdit numericEdit = (CommonNumericEdit) obj;
      
            // Skips the write when the pending value already matches. This stops EditValue and
            // PendingEditValue from updating each other in a loop.
            if (!Equals(numericEdit.PendingEditValue, e.NewValue))
            {
                numericEdit.PendingEditValue = e.NewValue;
            }
        }

    /// <summary>
    /// Milliseconds. A value of 0, or any negative value other than -1, takes the throttled branch
    /// but always finds no wait left, so it is also applied at once.
    /// </summary>
    public int MinTimeBetweenUpdate { get; set; } = InstantUpdateEditValue;

    private DateTime _lastUpdate = DateTime.MinValue;

    public CommonNumericEdit()
    {
      AllowDefaultButton = new bool?(false);
      SetBinding(PendingEditValueProperty, new Binding(nameof(Value))
      {
        Converter = new CommonNumericEdit.NumericDecimalConverter()
            });
      SetBinding(MinValueProperty, new Binding(nameof(MinValue))
      {
        Converter = new CommonNumericEdit.NumericDecimalConverter()
      });
      SetBinding(MaxValueProperty, new Binding(nameof(MaxValue))
      {
        Converter = new CommonNumericEdit.NumericDecimalConverter()
      });
      SetBinding(IsReadOnlyProperty, new Binding("CanEdit")
      {
        Converter = new BooleanNegationConverter()
      });
      SetBinding(ToolTipProperty, new Binding("ValueDetails"));
            // EditValue changes are observed through a property descriptor. The old value is
            // passed as null because only the new value is used.
            DependencyPropertyDescriptor.FromProperty(EditValueProperty, typeof(CommonNumericEdit)).AddValueChanged(this, (s, e) => OnEditValuePropertyChanged(this, new DependencyPropertyChangedEventArgs(EditValueProperty, null, EditValue)));
            this.EditValueChanging += delegate
            {
                valueEditedByUser = this.IsKeyboardFocusWithin;
            };

        }

    private static void OnPendingEditValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) => ((CommonNumericEdit) obj).OnPendingEditValueChanged(e.OldValue, e.NewValue);

    private void OnPendingEditValueChanged(object oldValue, object newValue)
    {
      if (this.MinTimeBetweenUpdate == InstantUpdateEditValue)
      {
        this.SetCompareEditValue(newValue);
        this._lastUpdate = DateTime.Now;
      }
      else
      {
        if (this._throttleTimer == null)
        {
          this._throttleTimer = new DispatcherTimer();
          this._throttleTimer.Tick += new EventHandler(this.ThrottleTimer_Tick);
        }
        // Example: with MinTimeBetweenUpdate 200 and the last update 50 ms ago, remainingWait is
        // 150 ms and the timer is scheduled. If the last update was 250 ms ago, the wait is
        // negative and the value is applied at once.
        TimeSpan sinceLastUpdate = DateTime.Now - this._lastUpdate;
        TimeSpan remainingWait = TimeSpan.FromMilliseconds(this.MinTimeBetweenUpdate) - sinceLastUpdate;
        if (remainingWait <= TimeSpan.Zero)
        {
          this.SetCompareEditValue(newValue);
          this._lastUpdate = DateTime.Now;
          this._throttleTimer.Stop();
        }
        else
        {
          this._throttleTimer.Interval = remainingWait;
          // Stop followed by Start restarts the interval, so a burst of changes produces one
          // update when the timer fires.
          this._throttleTimer.Stop();
          this._throttleTimer.Start();
        }
      }
    }

    private void ThrottleTimer_Tick(object sender, EventArgs e)
    {
      this._throttleTimer?.Stop();
      // Reads PendingEditValue at tick time, so the latest value of a burst wins and earlier
      // values are dropped.
      this.SetCompareEditValue(this.PendingEditValue);
      this._lastUpdate = DateTime.Now;
    }

    private void SetCompareEditValue(object value)
    {
      if (Equals(this.EditValue, value))
        return;
      this.EditValue = value;
    }

    /// <summary>
    /// Converts without throwing. NaN becomes 0, infinities and out-of-range values clamp to
    /// decimal.MaxValue or MinValue, and the catch clamps any overflow the cast still raises near
    /// those limits.
    /// </summary>
    private static decimal SafeDoubleToDecimal(double value)
    {
      if (double.IsNaN(value))
        return Decimal.Zero;
      if (double.IsInfinity(value))
        return double.IsPositiveInfinity(value) ? Decimal.MaxValue : Decimal.MinValue;
      if (value > (double) Decimal.MaxValue)
        return Decimal.MaxValue;
      if (value < (double) decimal.MinValue)
        return decimal.MinValue;
      try
      {
        return (Decimal) value;
      }
      catch (OverflowException)
      {
        return value > 0.0 ? decimal.MaxValue : decimal.MinValue;
      }
    }

    private class NumericDecimalConverter : IValueConverter
    {
      public object Convert(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
      {
        if (value is double doubleValue)
          return SafeDoubleToDecimal(doubleValue);
        return value is int intValue ? System.Convert.ToDecimal(intValue) : (object) null;
      }

      public object ConvertBack(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
      {
        // Only decimals convert back, to double or int depending on the target type.
        // Convert.ToInt32 rounds halves to even (2.5 gives 2) and throws outside the int range.
        if (!(value is Decimal decimalValue))
          return null;
        if (targetType == typeof (double))
          return System.Convert.ToDouble(decimalValue);
        return targetType == typeof (int) ? System.Convert.ToInt32(decimalValue) : (object) null;
      }
    }
  }
}
