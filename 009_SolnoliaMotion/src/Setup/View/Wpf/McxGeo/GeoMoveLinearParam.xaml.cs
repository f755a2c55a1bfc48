/*
 * Code-behind for a user control whose constructor only loads its XAML, leaving content and
 * bindings to the markup.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using System.Windows.Controls;
    using Solnolia.Motion.Setup.ViewModel.McxGeo;

    /// <summary>
    ///     Interaction logic for GeoMoveLinearParam.xaml
    /// </summary>
    public partial class GeoMoveLinearParam : UserControl
    {
        #region  Constructors 

        public GeoMoveLinearParam()
        {
            this.InitializeComponent();
        }

        #endregion 
    }
}
