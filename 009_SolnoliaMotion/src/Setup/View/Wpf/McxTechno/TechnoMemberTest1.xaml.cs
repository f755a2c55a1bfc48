/*
 * Code-behind for a techno setup page that only loads its XAML.
 */
using System.Windows;
using Solnolia.Motion.Setup.ViewModel;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
  /// <summary>
  /// Interaction logic for TechnoMemberTest1.xaml
  /// </summary>
  public partial class TechnoMemberTest1 : TechnoSetupPage
  {
    public TechnoMemberTest1()
    {
      InitializeComponent();
    }
  }
}
