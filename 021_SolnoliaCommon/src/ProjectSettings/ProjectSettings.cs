/*
 * Carries one project's settings. Only the name is fixed at construction and every other value is
 * settable. Configurations live in a dictionary keyed by name, whose Add throws on a repeated
 * name.
 */
using System.Collections.Generic;

namespace Solnolia.Common.ProjectSettings
{
    /// <summary>Settings that belong to a project as a whole.</summary>
    public class ProjectSettings
    {
        public ProjectSettings(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Without a setter the name stays the key it was made with.
        /// </summary>
        public string Name { get; }
        public string Version { get; set; }
        public string Comment { get; set; }
        public string PrjPath { get; set; }
        public bool UseUtf8Encoding { get; set; }
        public bool IncludeLibraryFolder { get; set; }
        public string LibPackagesPath { get; set; }
        public bool Modified { get; set; }

        /// <summary>The project's configurations by name.</summary>
        public Dictionary<string, ConfigSettings> Configurations { get; } = new Dictionary<string, ConfigSettings>();
    }
}
