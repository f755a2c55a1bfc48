/*
 * Holds a settable pair of project name and configuration name; the parameterless constructor
 * leaves both null until they are assigned.
 */
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Workspace
{
    public class ProjectConfig
    {
        public ProjectConfig()
        {
            
        }

        public ProjectConfig(string project, string config)
        {
            Project = project;
            Config = config;
        }

        public string Project { get; set; }
        public string Config { get; set; }
    }
}
