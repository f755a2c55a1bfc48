/*
 * Save command that shares LoadSaveBase's enabling rules, with 0 passed as its allowed
 * operating-state set. Running it opens the shared save dialog, which writes the file and may then
 * offer to download it to the controller.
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
        public class SaveParameterFileCommand : LoadSaveBase
        {
            public SaveParameterFileCommand(IProjectContext projectContext, IAxisSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window)
                : base(projectContext, dataModel, dataSource, window, 0)
            {
                Name = ResMgr.GetString(50010);
                ToolTipText = ResMgr.GetString(50011);
            }

            protected override void ExecuteCommand()
            {
                SaveParameterFile();
            }
        }
    }
}
