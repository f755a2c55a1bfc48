/*
 * Bundles what motion code needs about the current project: the MCX info, an ApiReference built
 * from the project context, and the project's parameter-output and motion temp directories, all
 * read once during construction.
 */
using Solnolia.Common.Workspace;
using Solnolia.Motion.Data;
using Solnolia.Motion.Interfaces;
using System.IO;

namespace Solnolia.Motion
{
    public class McxProjectContext : IMcxProjectContext
    {
        public McxProjectContext(IMcxInfo mcxInfo, IProjectContext projectContext)
        {
            McxInfo = mcxInfo;
            ApiReference = new ApiReference(projectContext);
            // Both directories are read here only, so later changes to the project context's
            // directory properties are not reflected in this object.
            ParameterFileDir = projectContext.ProjectConfigOutputDir;
            TempFileDir = projectContext.ProjectConfigMotionTempDir;
        }

        public IMcxInfo McxInfo { get; }

        public ApiReference ApiReference { get; }

        public DirectoryInfo ParameterFileDir { get; }
        public DirectoryInfo TempFileDir { get; }        
    }
}
