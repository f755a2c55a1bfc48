/*
 * Code-behind for a motion setup page that only loads its XAML markup.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    public partial class GeoMotionSetup : MotionSetupBase
    {
        public GeoMotionSetup()
        {
            InitializeComponent();
        }
    }
}
