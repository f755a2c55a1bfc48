using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Workspace;

namespace Solnolia.Common.ProjectSettings
{
    /// <summary>
    /// In-memory store of the settings of every open project and of each of its configurations.
    /// The host fills it through the project settings adapter; the project settings dialog edits it.
    /// A project and a configuration become known on their first GetConfigSettings call.
    /// </summary>
    public static class ProjectsSettings
    {
        private static readonly Dictionary<string, ProjectSettings> _projects = new Dictionary<string, ProjectSettings>();

        /// <summary>Names of the known projects, in the order they became known.</summary>
        public static IEnumerable<string> Projects => _projects.Keys.ToList();

        /// <summary>Names of the configurations of a project; empty for an unknown project.</summary>
        public static IList<string> Configurations(string projectName)
        {
            return projectName != null && _projects.TryGetValue(projectName, out var settings)
                       ? settings.Configurations.Keys.ToList()
                       : new List<string>();
        }

        /// <summary>The settings of a known project, null for an unknown one.</summary>
        public static ProjectSettings GetProjectSettings(string projectName)
        {
            return projectName != null && _projects.TryGetValue(projectName, out var settings) ? settings : null;
        }

        /// <summary>The settings of a project's configuration; the project and configuration are added when unknown.</summary>
        public static ConfigSettings GetConfigSettings(ProjectConfig projectConfig)
        {
            if (!_projects.TryGetValue(projectConfig.Project ?? "", out var project))
            {
                project = new ProjectSettings(projectConfig.Project ?? "");
                _projects.Add(project.Name, project);
            }

            if (!project.Configurations.TryGetValue(projectConfig.Config ?? "", out var config))
            {
                config = new ConfigSettings(projectConfig.Config ?? "");
                project.Configurations.Add(config.Name, config);
            }

            return config;
        }

        public static void ClearProjectSettings()
        {
            _projects.Clear();
        }
    }
}
