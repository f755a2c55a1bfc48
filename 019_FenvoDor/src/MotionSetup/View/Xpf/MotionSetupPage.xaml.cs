using System.Windows;
using System.Windows.Controls;
using FenvoDor.MotionSetup.ViewModel;

namespace FenvoDor.MotionSetup.View.Xpf
{
    /// <summary>
    /// The WPF motion setup page of an axis group (MotionSetupHost hosts it with a MotionSetupPageViewModel as its
    /// DataContext): fills its tabs from the view model's TabItems; OnClose drops them when the host closes.
    /// </summary>
    public partial class MotionSetupPage : UserControl
    {
        public MotionSetupPage()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) => FillTabs();
        }

        public void OnClose()
        {
            TabControlMotionSetup.Items.Clear();
        }

        private void FillTabs()
        {
            TabControlMotionSetup.Items.Clear();
            if (!(DataContext is MotionSetupPageViewModel viewModel))
                return;
            foreach (var tab in viewModel.TabItems)
            {
                var item = new TabItem { Header = tab.Key, Content = tab.Value.control };
                if (tab.Value.tabItemIsEnabled != null)
                    item.SetBinding(IsEnabledProperty, tab.Value.tabItemIsEnabled);
                TabControlMotionSetup.Items.Add(item);
            }
        }
    }
}
