/*
 * Code-behind for the object toolbar that stores its DataContext in a field, cast to
 * IMcxMotionObjectViewModel, each time the DataContext changes.
 */
using System.Windows;
using Solnolia.Motion.Setup.ViewModel;
using UserControl = System.Windows.Controls.UserControl;

namespace Solnolia.Motion.Setup.View.Wpf
{
    /// <summary>
    /// Interaction logic for McxObjectToolBar.xaml
    /// </summary>
    public partial class McxObjectToolBar : UserControl
    {
        private IMcxMotionObjectViewModel _vmMotionObject;
        public McxObjectToolBar()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // This is a direct cast: a DataContext of another type throws InvalidCastException,
            // while null is stored as null.
            _vmMotionObject = (IMcxMotionObjectViewModel)DataContext;
        }
    }
}
