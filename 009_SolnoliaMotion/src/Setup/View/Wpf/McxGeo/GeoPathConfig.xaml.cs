namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using Solnolia.Motion.Setup.View.Wpf.Interfaces;

    /// <summary>
    ///     Interaction logic for GeoPathConfig.xaml
    /// </summary>
    public partial class GeoPathConfig : GeoSetupPage
    {
        #region  Constructors 

        /// <summary>
        /// All behavior of this page is defined in XAML and its inherited base page.
        /// </summary>
        public GeoPathConfig()
        {
            this.InitializeComponent();
        }

        #endregion 
    }
}
