/*
 * Opens the setup settings dialog for the data source, owned by the command's window. CanExecute
 * always reports true and its setter discards assignments, so the connection-state updates that
 * the base class pushes through UpdateCanExecute never disable this command.
 */
using System.Windows.Forms;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public abstract partial class AxisCommand
    {
        public class EditSettingsCommand : AxisCommand
        {
            public EditSettingsCommand(IProjectContext projectContext, IAxisSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window)
                : base(projectContext, dataModel, dataSource, window, false)
            {
                ToolTipText = ResMgr.GetString(80110);
            }

            protected override void ExecuteCommand()
            {
                SetupSettings.ShowDialog(Window, DataSource);
            }

            public override bool CanExecute
            {
                get { return true; }
                protected set { }
            }
        }
    }
}
