using System.Windows.Controls;

namespace ZenriLix.Setup.View.Xpf
{
    /// <summary>
    /// The configuration panel of an axis group (data context: ConfigurationViewModel).
    /// </summary>
    public partial class ConfigurationView : UserControl
    {
        public ConfigurationView()
        {
            InitializeComponent();
        }
    }
}
