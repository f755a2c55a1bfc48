/*
 * Code-behind for the toolbar control; it only loads the markup-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solnolia.Motion.Setup.View.Xpf
{
    /// <summary>
    /// Interaction logic for motionSetupToolBar.xaml
    /// </summary>
    public partial class MotionSetupToolBar : UserControl
    {
        public MotionSetupToolBar()
        {
            InitializeComponent();
        }
    }
}
