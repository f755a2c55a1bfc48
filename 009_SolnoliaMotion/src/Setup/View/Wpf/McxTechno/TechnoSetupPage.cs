/*
 * Base for techno setup pages that exposes the settings of the current McxTechnoViewModel.
 */
using System.Windows;
using Solnolia.Motion.Setup.ViewModel.McxTechno;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
  public class TechnoSetupPage : SetupPage
  {
    private McxTechnoViewModel _viewModel;

    public TechnoSetupPage()
    {
      DataContextChanged += OnDataContextChanged;
    }

    /// <summary>
    /// Takes the view model from an IMcxTechnoDataContext wrapper or straight from DataContext. Any
    /// other value keeps the previous one.
    /// </summary>
    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      IMcxTechnoDataContext context = DataContext as IMcxTechnoDataContext;
      if (context != null)
      {
        _viewModel = context.ViewModel;
      }
      else
      {
        McxTechnoViewModel viewModel = DataContext as McxTechnoViewModel;
        if (viewModel != null)
        {
          _viewModel = viewModel;
        }
      }
    }
    
    public McxTechnoSettings Settings => _viewModel?.Settings;
  }
}
