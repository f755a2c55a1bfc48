/*
 * A WPF window that asks whether axes already assigned should be reused or removed when the
 * kinematic profile changes. It reports the answer through the three-valued Result: true for
 * reuse, false for reset, null for cancel.
 */
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.MotionSetup
{
  /// <summary>
  /// Interaction logic for TripleStateMessageBox.xaml
  /// </summary>
  public partial class TripleStateMessageBox : Window
  {
    /// <summary>
    /// Stays null if the window closes by any route other than the three buttons, which reads the
    /// same as cancel.
    /// </summary>
    public bool? Result { get; private set; }
    

    public TripleStateMessageBox()
    {
      this.InitializeComponent();
      this.Text.Content = "When changing the Kinematic profile, you will probably have to correct the axis assignment.\n\nDo you want to remove the yet assigned axis or reuse them? (mechanical version (linear/rotatory) will be adjusted automatically!)";
    }

    private void ReuseButton_OnClick(object sender, RoutedEventArgs e)
    {
      this.Result = true;
      this.Close();
    }

    private void ResetButton_OnClick(object sender, RoutedEventArgs e)
    {
      this.Result = false;
      this.Close();
    }

    private void CancelButton_OnClick(object sender, RoutedEventArgs e)
    {
      this.Result = null;
      this.Close();
    }
  }
}
