/*
 * Code-behind for a user control that only loads its XAML, and whose content and bindings are
 * defined in the markup.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using System.Windows.Controls;
    using Solnolia.Motion.Setup.ViewModel.McxGeo;

    /// <summary>
    ///     Interaction logic for GeoMovePtpParam.xaml
    /// </summary>
    public partial class GeoMovePtpParam : UserControl
    {
        #region  Constructors 

        public GeoMovePtpParam()
        {
            this.InitializeComponent();
        }

        #endregion 
    }
}
