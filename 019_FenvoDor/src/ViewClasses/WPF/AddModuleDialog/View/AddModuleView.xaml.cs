/*
 * Code-behind for a resizable dialog. It scales its 520 by 370 starting size by the applied DPI
 * factor, remembers its last size and closes from a button handler.
 */
using System.Windows.Controls;
using System.Windows;
using Solnolia.Common;
using Solnolia.Controls;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses.WPF.AddModuleDialog.View
{
  /// <summary>
  /// Interaction logic for AddModuleView.xaml
  /// </summary>
  public partial class AddModuleView : WpfUserControl
  {
    public AddModuleView()
    {
      InitializeComponent();

      // correctly scale the WPF with DPI settings
      System.Windows.Size iniSize = new System.Windows.Size(520, 370);
      // With a factor of 1.5 the starting size becomes 780 by 555; the size is applied after
      // InitializeComponent has built the view.
      double scalingFactorXY = RegistryHelper.GetAppliedDpiFactor();
      iniSize.Height *= scalingFactorXY;
      iniSize.Width *= scalingFactorXY;
      this.SetInitialSize(iniSize);
      this.RememberLastSize = true;
      this.Resizeable = true;
      this.DoubleClickMaximizeEnabled = false;
    }

    private void OnCloseClicked(object sender, RoutedEventArgs e)
    {
      this.CloseForm();
    }
  }
}
