/*
 * Code-behind for the techno control view; the constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;


namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
    /// <summary>
    /// Interaction logic for TechnoControl.xaml
    /// </summary>
    public partial class TechnoControl
    {
        #region Constructor

        public TechnoControl()
        {
            InitializeComponent();
        }
        
        #endregion
    }
}
