/*
 * Code-behind for the axis assignment view of motion setup; it only loads its XAML and needs no
 * cleanup on close.
 */
namespace FenvoDor.MotionSetup.View.Xpf
{
    /// <summary>
    /// Interaction logic for AxisAssignmentView.xaml
    /// </summary>
    public partial class AxisAssignmentView : IMotionSetupControl
    {
        public AxisAssignmentView()
        {
            this.InitializeComponent();
        }

        public void OnClose()
        {
            return;
        }
    }
}
