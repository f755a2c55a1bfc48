/*
 * Code-behind for a point-to-point move page. The two endless-move buttons take their enabled
 * state from btnMoveTarget. Each one runs an endless move while the mouse button is held and a
 * halt when it is released, on the axis picked in cbAxis.
 */
using System.Windows;
using System.Windows.Input;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxTechno;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
  /// <summary>
  /// Interaction logic for TechnoMemberMovePtp.xaml
  /// </summary>
  public partial class TechnoMemberMovePtp : TechnoSetupPage
  {
    public TechnoMemberMovePtp()
    {
      InitializeComponent();
      // Mirrors btnMoveTarget's enabled state from then on; the starting states of the endless
      // buttons are not copied here.
      btnMoveTarget.IsEnabledChanged += OnIsEnabledChanged;
    }

    private void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      btnMoveEndlessBackward.IsEnabled = btnMoveTarget.IsEnabled;
      btnMoveEndlessForward.IsEnabled = btnMoveTarget.IsEnabled;
    }

    /// <summary>
    /// Handles both press and release; ButtonState tells them apart. With no axis selected, neither
    /// command runs.
    /// </summary>
    private void OnMoveEndlessBackward(object sender, MouseButtonEventArgs args)
    {
      McxTechnoMemberViewModel axis = cbAxis.SelectedItem as McxTechnoMemberViewModel;

      if (args.ButtonState == MouseButtonState.Pressed)
      {
        axis?.CmdMovePtpEndlessBackward.Execute(null);
      }
      else
      {
        axis?.CmdMoveHalt.Execute(null);
      }
    }

    private void OnMoveEndlessForward(object sender, MouseButtonEventArgs args)
    {
      McxTechnoMemberViewModel axis = cbAxis.SelectedItem as McxTechnoMemberViewModel;
      if (args.ButtonState == MouseButtonState.Pressed)
      {
        axis?.CmdMovePtpEndlessForward.Execute(null);
      }
      else
      {
        axis?.CmdMoveHalt.Execute(null);
      }
    }
  }
}
