/*
 * Base class for geo setup pages that caches the geo view model each time the DataContext changes.
 * It accepts either a wrapper implementing IMcxGeoDataContext or the view model itself.
 */
using System.Windows;
using Solnolia.Motion.Setup.ViewModel.McxGeo;

namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    public class GeoSetupPage : SetupPage
    {
        private McxGeoViewModel _viewModel;

        public GeoSetupPage()
        {
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, leaves the previously cached view model in
            // place, so ViewModel and Settings keep pointing at it.
            switch (DataContext)
            {
                case IMcxGeoDataContext context:
                    _viewModel = context.ViewModel;
                    break;

                case McxGeoViewModel p:
                    _viewModel = p;
                    break;
            }
        }

        protected McxGeoViewModel ViewModel => _viewModel;
        public McxGeoSettings Settings => _viewModel?.Settings;
    }
}
