/*
 * Bundles what a project needs to reach: version info, an ApiReference, and directories for
 * parameter files and temporary files.
 */
using System.IO;

using Solnolia.Motion.Data;


namespace Solnolia.Motion.Interfaces
{
    public interface IMcxProjectContext
    {
        IMcxInfo McxInfo { get; }

        ApiReference ApiReference { get; }

        DirectoryInfo ParameterFileDir { get; }

        DirectoryInfo TempFileDir { get; }
    }
}
