/*
 * Code-behind for a geometry setup page that only loads its XAML, and whose layout and bindings
 * are defined in markup.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{

    /// <summary>
    ///     Interaction logic for GeoUnitsConfig.xaml
    /// </summary>
    public partial class GeoUnitsConfig : GeoSetupPage
    {
        #region  Constructors 

        public GeoUnitsConfig()
        {
            this.InitializeComponent();
        }

        #endregion 
    }
}
