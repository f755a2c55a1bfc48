/*
 * Setup page with no logic of its own: the constructor only builds the designer-placed item
 * controls and two header labels.
 */
namespace Solnolia.Motion.Setup.Controls.MC.Techno
{
	using System.Windows.Forms;


    public partial class TechnoSetupMasterPtp : Solnolia.Controls.Setup.SetupPage
    {
        #region constructors

        public TechnoSetupMasterPtp()
            : base()
        {
            InitializeComponent();
        }
        #endregion
    }
}
