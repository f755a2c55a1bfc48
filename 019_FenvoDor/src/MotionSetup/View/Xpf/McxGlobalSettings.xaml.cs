namespace FenvoDor.MotionSetup.View.Xpf
{
    using System.Windows.Controls;


    using Solnolia.Common.Hardware;

    /// <summary>
    /// Interaction logic for McxGlobalSettings.xaml
    /// </summary>
    public partial class McxGlobalSettings : UserControl, IMotionSetupControl
    {
        private readonly IHardwareConfiguration _hwConfig;
        
        /// <summary>
        /// Loads the XAML content and stores the hardware configuration.
        /// </summary>
        public McxGlobalSettings(IHardwareConfiguration hwConfig)
        {
            this.InitializeComponent();
            this._hwConfig = hwConfig;
        }

        /// <summary>
        /// Nothing to release on close.
        /// </summary>
        public void OnClose()
        {
            return;
        }
    }
}
