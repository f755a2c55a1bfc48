/*
 * A UserControl whose LabelText and LabelTextWidth dependency properties are registered through
 * DevExpress's DependencyPropertyManager. Their change callbacks copy each new value onto the
 * LabelTextBlock element created by InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Utils;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Xpf.Controls
{
  public partial class MotionLabeldNumricEdit : UserControl
  {
    public MotionLabeldNumricEdit()
      : base()
    {
      this.InitializeComponent();
    }

        [System.ComponentModel.Description("Gets or sets the editor’s label. This is a dependency property.")]
        [System.ComponentModel.Category("Behavior")]
    public string LabelText
    {
      get => (string) this.GetValue(MotionLabeldNumricEdit.LabelTextProperty);
      set => this.SetValue(MotionLabeldNumricEdit.LabelTextProperty, value);
    }

        [System.ComponentModel.Description("Gets or sets the width of the label text. This is a dependency property.")]
        [System.ComponentModel.Category("Layout")]
    public double LabelTextWidth
    {
      get => (double) this.GetValue(MotionLabeldNumricEdit.LabelTextWidthProperty);
      set => this.SetValue(MotionLabeldNumricEdit.LabelTextWidthProperty, value);
    }

        public static readonly System.Windows.DependencyProperty LabelTextProperty = DependencyPropertyManager.Register(nameof(LabelText), typeof(string), typeof(MotionLabeldNumricEdit), (PropertyMetadata) new FrameworkPropertyMetadata(string.Empty, new PropertyChangedCallback(MotionLabeldNumricEdit.OnLabelTextChanged)));
    /// <summary>
    /// The defaults of string.Empty and NaN match a TextBlock's own Text and Width defaults.
    /// Because the callbacks fire only on a change, an unset property leaves the block as its XAML
    /// defines it; a NaN width lets the block size to its text.
    /// </summary>
    public static readonly DependencyProperty LabelTextWidthProperty = DependencyPropertyManager.Register(nameof(LabelTextWidth), typeof(double), typeof(MotionLabeldNumricEdit), (PropertyMetadata) new FrameworkPropertyMetadata(double.NaN, new PropertyChangedCallback(MotionLabeldNumricEdit.OnLabelTextWidthChanged)));

    private static void OnLabelTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) => ((MotionLabeldNumricEdit) obj).OnLabelTextChanged((string) e.NewValue);

    /// <summary>
    /// Runs only after the constructor's InitializeComponent has created LabelTextBlock, because
    /// property values set on this control in markup are applied after construction.
    /// </summary>
    private void OnLabelTextChanged(string newLabelText)
    {
      this.LabelTextBlock.Text = newLabelText;
    }

    private static void OnLabelTextWidthChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) => ((MotionLabeldNumricEdit) obj).OnLabelTextWidthChanged((double) e.NewValue);

    /// <summary>
    /// Setting NaN back restores automatic sizing of the label.
    /// </summary>
    private void OnLabelTextWidthChanged(double newWidth)
    {
      this.LabelTextBlock.Width = newWidth;
    }
  }
}
