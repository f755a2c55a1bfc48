/*
 * Setup page whose only content is the designer-built files heading label, with no behaviour
 * beyond building that layout.
 */
using Solnolia.Motion.Properties;
using Solnolia.Common;
using System.Windows.Forms;
using Solnolia.Controls.Setup;
using Solnolia.Motion.Setup.Model;
using Solnolia.Common.Setup;

namespace Solnolia.Motion.Setup.Controls.MC
{
    public partial class MCGlobalFiles : SetupPage
    {
        public MCGlobalFiles()
        {
            InitializeComponent();
        }
    }
}
