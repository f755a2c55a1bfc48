/*
 * Help command that simulates an F1 keystroke through SendKeys, so help comes from whatever the
 * active window does with F1. Like the settings command, it always reports CanExecute as true and
 * ignores assignments to it.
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
        public class ShowHelpCommand : AxisCommand
        {
            public ShowHelpCommand(IProjectContext projectContext, IAxisSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window)
                : base(projectContext, dataModel, dataSource, window, false)
            {
                Name = ResMgr.GetString(50040);
                ToolTipText = ResMgr.GetString(50040);
            }

            protected override void ExecuteCommand()
            {
                SendKeys.Send("{F1}");
            }

            public override bool CanExecute
            {
                get { return true; }
                protected set { }
            }
        }
    }
}
