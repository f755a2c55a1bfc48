using System.Windows.Controls;

namespace FenvoDor.MotionSetup.View.Xpf
{
    /// <summary>
    /// Tab "Select motion profile" of the motion setup page: shows the kinematic type of the axis group
    /// (MotionSetupPageViewModel.TypeName).
    /// </summary>
    public partial class ProfileView : UserControl
    {
        public ProfileView()
        {
            InitializeComponent();
        }
    }
}
