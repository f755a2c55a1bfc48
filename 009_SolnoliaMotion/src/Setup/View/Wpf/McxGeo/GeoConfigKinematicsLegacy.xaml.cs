/*
 * Code-behind for a geometry setup page whose constructor only loads the XAML, so its layout,
 * bindings and resources come entirely from the markup.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using System.Windows.Controls;
    using Solnolia.Motion.Data;
    using Solnolia.Motion.Interfaces;
    using Solnolia.Motion.Setup.ViewModel.McxGeo;

    /// <summary>
    ///     Interaction logic for GeoConfigKinematicsLegacy.xaml
    /// </summary>
    public partial class GeoConfigKinematicsLegacy : GeoSetupPage
    {
        #region  Constructors 

        public GeoConfigKinematicsLegacy()
        {
            this.InitializeComponent();
        }

        #endregion 
    }
}
