/*
 * Code-behind for the gearing configurator UserControl; its only logic is the InitializeComponent
 * call that loads its XAML.
 */
using System.Windows.Controls;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
    /// <summary>
    /// Interaction logic for TechnoGearingConfigurator.xaml
    /// </summary>
    public partial class TechnoGearingConfigurator : UserControl
    {
        #region Constructor

        public TechnoGearingConfigurator()
        {
            InitializeComponent();
        }

        #endregion
    }
}
