/*
 * Code-behind for the techno motion setup view, which only loads its XAML.
 */
using System.Windows.Controls;
using Solnolia.Motion.Setup.ViewModel;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
  /// <summary>
  /// Interaktionslogik für TechnoMotionSetup.xaml.
  /// </summary>
  public partial class TechnoMotionSetup : MotionSetupBase
  {
    public TechnoMotionSetup()
    {
      InitializeComponent();
    }
  }
}
