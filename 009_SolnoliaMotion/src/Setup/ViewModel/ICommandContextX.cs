/*
 * Extended command context that adds project configuration directories, a remote parameter file
 * name and a file name per file target. It also exposes the controller, module, axis setup data
 * model and data source.
 */
using Solnolia.Common.Hardware;
using static Solnolia.Common.Hardware.ParameterFile;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using System.IO;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.ViewModel
{
    public interface ICommandContextX : ICommandContext
    {
        DirectoryInfo ProjectConfigDir { get; }

        DirectoryInfo ProjectConfigTempDir { get; }

        string RemoteParameterFile { get; }

        string GetFileName(FileTarget target);
        IController Controller { get; }

        IJetModule Module { get; }

        IAxisSetupDataModel AxisSetupDataModel { get; }

        ISetupDataSource DataSource { get; }
    }
}
