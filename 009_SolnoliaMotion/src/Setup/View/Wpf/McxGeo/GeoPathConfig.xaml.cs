/*
 * Code-behind for a geometry setup page whose constructor only loads the XAML; everything else
 * lives in markup.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{

    /// <summary>
    ///     Interaction logic for GeoPathConfig.xaml
    /// </summary>
    public partial class GeoPathConfig : GeoSetupPage
    {
        #region  Constructors 

        public GeoPathConfig()
        {
            this.InitializeComponent();
        }

        #endregion 
    }
}
