using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Charts;

namespace ZenriLix.Setup.View.Xpf
{
    /// <summary>
    /// Interaction logic for ManualOperationView.xaml
    /// </summary>
    public partial class ManualOperationView : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ManualOperationView()
        {
            InitializeComponent();
        }

        protected void NotifyPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        ///  Keeps the 3D chart at a 3:2 aspect ratio by deriving its height from its actual width.
        /// </summary>
        private void _OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Only Chart3DControl senders are resized. Other senders are ignored.
            if (sender is Chart3DControl chart)
            {
                // Example: an actual width of 600 gives a height of 400.
                chart.Height = chart.ActualWidth * 2d / 3d;
            }
        }
    }
}
