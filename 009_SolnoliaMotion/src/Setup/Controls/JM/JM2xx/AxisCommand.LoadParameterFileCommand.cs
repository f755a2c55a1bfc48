/*
 * Load command built on LoadSaveBase with Disabled passed as the allowed operating-state set.
 * While the controller is connected it is enabled only when the current state fits that set and
 * the axis types match. Running it starts the shared open-dialog-and-load flow.
 */
using System.Text;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public abstract partial class AxisCommand
    {
        public class LoadParameterFileCommand : LoadSaveBase
        {
            public LoadParameterFileCommand(IProjectContext projectContext, IAxisSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window)
                : base(projectContext, dataModel, dataSource, window, MotionOperatingStates.Disabled)
            {
                Name = ResMgr.GetString(50000);
                ToolTipText = ResMgr.GetString(50001);
            }

            protected override void ExecuteCommand()
            {
                LoadParameterFile();
            }
        }
    }
}
