using System.Windows.Controls;

namespace FenvoDor.EtherCatJX4.Master.View
{
    /// <summary>
    /// Interaction logic for JX4MasterTopologyView.xaml
    /// </summary>
    public partial class JX4MasterTopologyView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JX4MasterTopologyView"/> class.
        /// </summary>
        public JX4MasterTopologyView()
        {
            // Loads the XAML markup, which currently defines no content.
            InitializeComponent();
        }
    }
}
