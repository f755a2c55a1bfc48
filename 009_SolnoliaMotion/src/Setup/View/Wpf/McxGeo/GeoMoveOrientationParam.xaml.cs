/*
 * Code-behind for a user control that only loads its XAML, and whose displayed content and
 * bindings all come from the markup.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using System.Windows.Controls;
    using Solnolia.Motion.Setup.ViewModel.McxGeo;

    /// <summary>
    ///     Interaction logic for GeoMoveOrientationParam.xaml
    /// </summary>
    public partial class GeoMoveOrientationParam : UserControl
    {
        #region  Constructors 

        public GeoMoveOrientationParam()
        {
            this.InitializeComponent();
        }

        #endregion 
    }
}
