/*
 * Setup control context implementing ISetupControlContext; only this class can assign its
 * DataSource, and the constructor receives the project, data model, item group and owner window.
 */
using Solnolia.Common.Setup;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.Model;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls
{
    partial class AxisGroupSetupControlContext : Solnolia.Controls.Setup.ISetupControlContext
    {
        public AxisGroupSetupControlContext(IProjectContext projectContext, AxisGroupSetupDataModel dataModel, IJetDataItemGroup itemGroup, IWin32Window window)
        {

        }

        public ISetupDataSource DataSource { get; private set; }
    }
}
