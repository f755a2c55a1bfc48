/*
 * Status setup page: the constructor builds the designer layout (enable/disable panel, error panel
 * and fields, clear-errors button), and Dispose releases the designer container before the base
 * page.
 */
namespace Solnolia.Motion.Setup.Controls.MC.Techno
{
    using System.ComponentModel;
	using System.Windows.Forms;
    using Solnolia.Controls.Setup;
    using System.Resources;

    /// <summary>
    /// Summary description for SetupStatus.
    /// </summary>
    public partial class TechnoSetupStatus : Solnolia.Controls.Setup.SetupPage
    {
        public TechnoSetupStatus() : base()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        [DesignOnly(true)]
        public bool IsTechno { get; set; }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed objects are released only when disposing is true, not on the finalizer path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
