/*
 * Motion-setup overview view. Its code-behind halves an image's displayed size once on load, and
 * closing needs no cleanup.
 */
namespace FenvoDor.MotionSetup.View.Xpf
{
    using System.Windows;
    using System.Windows.Controls;




    /// <summary>
    /// Interaction logic for OverviewView.xaml
    /// </summary>
    public partial class OverviewView : IMotionSetupControl
    {
        public OverviewView()
        {
            InitializeComponent();
        }

        public void OnClose()
        {
            return;
        }

        private void ImageLoaded(object sender, RoutedEventArgs e)
        {
            Image image = sender as Image;
            if (image != null)
            {
                // The shared flag means only the first Image to raise Loaded is halved, for
                // example from 400x300 to 200x150. Later loads keep their size.
                if (this._IsResized == false)
                {
                    image.Width = image.ActualWidth / 2;
                    image.Height = image.ActualHeight / 2;
                    this._IsResized = true;
                }
            }
        }

        private bool _IsResized;
    }
}
