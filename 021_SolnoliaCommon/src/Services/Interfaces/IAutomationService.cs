/*
 * Contract for opening a hardware setup page for a project configuration, user name and setup
 * name.
 */
using Solnolia.Common.Workspace;

namespace Solnolia.Common.Services.Interfaces
{
    public interface IAutomationService
    {
        void OpenHwSetupPage(ProjectConfig projectConfig, string userName, string setupName);
    }
}
