/*
 * Shows a file picker limited to the axis's parameter-file filter. On OK it passes the chosen path
 * to the shared DownloadParameterFile routine with askForLoad set to true, so a transfer to a
 * connected controller ends with an offer to load the file. That routine is private to AxisCommand
 * but reachable here because this class is nested inside it.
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
        public class DownloadParameterFileCommand : AxisCommand
        {
            public DownloadParameterFileCommand(IProjectContext projectContext, IAxisSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window)
                : base(projectContext, dataModel, dataSource, window, false)
            {
                Name = ResMgr.GetString(50030);
                ToolTipText = ResMgr.GetString(50036);
            }

            protected override void ExecuteCommand()
            {
                var dlg = new OpenFileDialog();
                dlg.Filter = MotionParameterFile.GetFileFilter(Axis);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DownloadParameterFile(dlg.FileName, true);
                }
            }
        }
    }
}
