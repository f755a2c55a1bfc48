using System.Collections.Generic;
using System.IO;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Symbols;

namespace Solnolia.Common.Workspace
{
    /// <summary>
    /// Everything known about one configuration of a project: type, folders, hardware, libraries
    /// and symbols.
    /// </summary>
    public interface IProjectContext
    {
        ProjectType ProjectType { get; }

        ///<summary>
        /// Project name.
        ///</summary>
        string ProjectName { get; }

        ///<summary>
        /// Project root directory.
        ///</summary>
        DirectoryInfo ProjectRootDir { get; }

        ///<summary>
        /// Project config name in project.
        ///</summary>
        string ProjectConfigName { get; }

        IHardwareConfiguration HardwareConfig { get; }

        /// <summary>
        /// Output directory of project config.
        /// </summary>
        DirectoryInfo ProjectConfigOutputDir { get; }

        /// <summary>
        /// Backup directory of project config.
        /// </summary>
        DirectoryInfo ProjectConfigBackupDir { get;  }
        /// <summary>
        /// Temporary folder for motion data of the project config.
        /// </summary>
        DirectoryInfo ProjectConfigMotionTempDir { get; }

        /// <summary>
        /// Libraries referenced by the project config.
        /// </summary>
        IEnumerable<LibraryDescriptor> Libraries { get; }

        ISymbols Symbols { get; }

        /// <summary>
        /// Returns the main program of the project config.
        /// </summary>
        string GetMainProgram();

        /// <summary>
        /// Redeclared so that contexts are compared by value; GetHashCode and Equals must agree.
        /// </summary>
        int GetHashCode();

        bool Equals(object obj);
    }
}
