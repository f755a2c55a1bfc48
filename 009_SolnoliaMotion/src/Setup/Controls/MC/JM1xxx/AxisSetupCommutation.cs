using System.Windows.Forms;
using Solnolia.Motion.Setup.View.Forms.Aux;
using Solnolia.Motion.Setup.View.Forms.Generic;
using Solnolia.Motion.Setup.View.Forms;
using Solnolia.Motion.Setup.View.Helpers;
using Solnolia.Motion.Setup.Settings;

using Solnolia.Motion.Setup.Controls.MC.Generic;
using Solnolia.Motion.Setup.Resources;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.Model;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Setup of a drive axis.
    /// </summary>
    public partial class AxisSetupCommutation : SetupPage
    {
        /// <summary>
        /// The page's controls and their data bindings are all set up in InitializeComponent; no
        /// further setup is done here.
        /// </summary>
        public AxisSetupCommutation() : base()
        {
            InitializeComponent();
        }
    }
}
