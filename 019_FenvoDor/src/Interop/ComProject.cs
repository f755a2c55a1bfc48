/*
 * Wraps one project for COM. The constructor pairs the project name with the hardware manager's
 * active configuration, asks the registered project service for that project's context, and builds
 * the exposed configuration from it.
 */
using JSlib;
using FenvoDor.ViewClasses;
using FenvoDor.Interfaces;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using System.Runtime.InteropServices;
using Solnolia.Common.Workspace;
using Solnolia.Common.Hardware;

namespace FenvoDor.Interop {
    [ComVisible(true)]
    public class ComProject {

        public ComProject(HardwareManagerMDIClient hwmdiClient, string project) {
            // The active configuration is read only here, so the wrapper keeps the configuration
            // that was active when it was created.
            var activeConfig = hwmdiClient.HWMClient.ActiveConfiguration;
            var projectContext = Solnolia.Common.Services.ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(project, activeConfig));
            ActiveConfiguration = new ComConfiguration(hwmdiClient.HWMClient, projectContext);
        }
        public ComConfiguration ActiveConfiguration { get; private set; }
    }
}
