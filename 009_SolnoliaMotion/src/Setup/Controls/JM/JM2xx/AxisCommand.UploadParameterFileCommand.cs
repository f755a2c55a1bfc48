/*
 * Upload command that asks where to store the controller's parameter file and then fetches it
 * through the shared private upload routine, which reports success or failure in a message box. It
 * keeps the base enabling rule: disabled only while connecting.
 */
using System.Text;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public abstract partial class AxisCommand
    {
        public class UploadParameterFileCommand : AxisCommand
        {
            public UploadParameterFileCommand(IProjectContext projectContext, IAxisSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window)
                : base(projectContext, dataModel, dataSource, window, false)
            { 
                Name = ResMgr.GetString(50020);
                ToolTipText = ResMgr.GetString(50026);
            }

            protected override void ExecuteCommand()
            {
                UploadParameterFile();
            }
        }
    }
}
