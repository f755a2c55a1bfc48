/*
 * Code-behind for a geo setup page that only loads its XAML markup.
 */
using Solnolia.Motion.Setup.ViewModel.McxGeo;

namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    public partial class GeoControl : GeoSetupPage
    {
        public GeoControl()
        {
            InitializeComponent();
        }
    }
}
