/*
 * Resolves project contexts, either for a given ProjectConfig or for the active project, and
 * raises HwConfigChanged.
 */
using System;
using Solnolia.Common.Workspace;

namespace Solnolia.Common.Services.Interfaces
{
    public interface IProjectService
    {
        IProjectContext ProjectContext(ProjectConfig projectConfig);

        IProjectContext ActiveProjectContext();

        event EventHandler HwConfigChanged;
    }
}
