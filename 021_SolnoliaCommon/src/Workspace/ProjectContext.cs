/*
 * Describes one project under one hardware configuration. The constructor fixes the paths of the
 * project's .wsp file and of the per-configuration output, Backup and Temp folders. The main
 * program and the library list are read from the .wsp XML. The library list is cached: each read
 * of Libraries compares the file's last write time with the time of the last successful parse and
 * re-parses only when the file is newer. Equality compares type, name, root path and configuration
 * name, while the hash uses the root path alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Symbols;

namespace Solnolia.Common.Workspace
{
    /// <summary>
    /// <para>A context for finding things related to a specific project with a specific config. </para>
    /// <para>Neither the project name, nor the folder of the project are made for change within by this class.</para>
    /// <para>Instances of this class are intended to be used as readonly only!</para>
    /// </summary>
    public class ProjectContext : IProjectContext
    {
        private readonly FileInfo _wspFile;
        /// <summary>
        /// Last write time of the .wsp file at the last successful library parse; it starts at
        /// DateTime.MinValue, so the first check treats any existing file as changed.
        /// </summary>
        private DateTime _wspFileTimeStamp;
        /// <summary>
        /// Cached library list; it stays empty until one parse succeeds and is reset to empty when
        /// a parse fails.
        /// </summary>
        private IEnumerable<LibraryDescriptor> _libList;

        public ProjectContext(ProjectType projectType, string projectName, DirectoryInfo projectRootDir, IHardwareConfiguration hardwareConfig)
        {
            ProjectType = projectType;
            ProjectName = projectName;
            ProjectRootDir = projectRootDir;
            HardwareConfig = hardwareConfig;
            // The .wsp file is expected in the root folder under the project name, e.g. root Proj
            // and name Demo give Proj\Demo.wsp.
            _wspFile = new FileInfo(Path.Combine(projectRootDir.FullName, $"{projectName}.wsp"));
            ProjectConfigName = hardwareConfig.Name;
            // The output folder is named after the hardware configuration, with Backup and Temp
            // below it; configuration Cfg1 gives root\Cfg1, root\Cfg1\Backup and root\Cfg1\Temp.
            ProjectConfigOutputDir = new DirectoryInfo(Path.Combine(projectRootDir.FullName, ProjectConfigName));
            ProjectConfigBackupDir = new DirectoryInfo(Path.Combine(ProjectConfigOutputDir.FullName, "Backup"));
            ProjectConfigMotionTempDir = new DirectoryInfo(Path.Combine(ProjectConfigOutputDir.FullName, "Temp"));
            _libList = new List<LibraryDescriptor>();
        }

        public ProjectType ProjectType { get; private set; }
        public ISymbols Symbols => null;
        public string ProjectName { get; private set; }
        public DirectoryInfo ProjectRootDir { get; private set; }
        public string ProjectConfigName { get; private set; }
        public IHardwareConfiguration HardwareConfig { get; private set; }
        public DirectoryInfo ProjectConfigOutputDir { get; private set; }
        public DirectoryInfo ProjectConfigBackupDir { get; private set; }
        public DirectoryInfo ProjectConfigMotionTempDir { get; private set; }

        public IEnumerable<LibraryDescriptor> Libraries
        {
            get
            {
                // The .wsp file is re-parsed first if it changed, so callers get current libraries
                // without an explicit refresh call.
                UpdateLibraryInfo();
                return _libList;
            }
        }

        public string GetMainProgram()
        {
            string mainPrgName = string.Empty;
            _wspFile.Refresh();
            if (_wspFile.Exists)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(_wspFile.FullName);
                    // The MainProgramFile element text is reduced to a bare name, e.g.
                    // 'Src\Main.stx' becomes 'Main'.
                    mainPrgName = Path.GetFileNameWithoutExtension(XmlUtilities.GetValue(doc.DocumentElement, "//General/MainProgramFile", string.Empty));
                }
                catch (Exception e)
                {
                    // Load or parse errors are only traced; the method then returns an empty
                    // string, as it does when the file does not exist.
                    Trace.WriteLine("Failed to read main program from wsp file. " + e.Message);
                }
            }
            return mainPrgName;
        }

        private bool WspFileHasChanged()
        {
            bool hasChanged = false;
            // Refresh is needed because FileInfo caches Exists and LastWriteTime from its first read.
            _wspFile.Refresh();
            if (_wspFile.Exists)
            {
                // Changed means strictly newer than the stored time; a deleted file counts as
                // unchanged, so the cached list is kept.
                hasChanged = (_wspFileTimeStamp.CompareTo(_wspFile.LastWriteTime) < 0);
            }
            return hasChanged;
        }

        private void UpdateLibraryInfo()
        {
            // The Exists check reads the state that WspFileHasChanged has just refreshed.
            if (WspFileHasChanged() && _wspFile.Exists)
            {
                try
                {
                    var libList = new List<LibraryDescriptor>();

                    var wspDoc = new XmlDocument();
                    wspDoc.Load(_wspFile.FullName);

                    // Selects the Name of each file inside the group whose Name is 'Library' and
                    // whose IsGroup attribute is 1.
                    var libNodeList = wspDoc.SelectNodes("//File[@IsGroup='1'][Name='Library']/Files/File/Name");
                    if (libNodeList != null)
                    {
                        foreach (XmlNode libNode in libNodeList)
                        {
                            // Each library has its own try block, so one unreadable descriptor is
                            // traced and skipped while the others still load; a resolved path that
                            // does not exist is skipped without a trace.
                            try
                            {
                                var libPath = LibraryManager.LibraryManager.ResolveLibraryDescriptorPath(libNode.InnerText);
                                if (File.Exists(libPath))
                                {
                                    var libDesc = LibraryDescriptor.LoadFromXML(libPath);
                                    libList.Add(libDesc);
                                }
                            }
                            catch (Exception e)
                            {
                                Trace.WriteLine("Failed to read library descriptor. " + e.Message);
                            }
                        }
                    }
                    // The sorted list is stored read-only, and the timestamp advances only after
                    // the whole parse succeeds, so a failed parse is retried on the next read.
                    libList.Sort();
                    _libList = libList.AsReadOnly();
                    _wspFileTimeStamp = _wspFile.LastWriteTime;
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Failed to read library descriptor from wsp file. " + e.Message);
                    // The timestamp is not updated here, so the next access tries the file again.
                    _libList = new List<LibraryDescriptor>();
                }
            }
        }

        public override int GetHashCode()
        {
            // The hash uses only the root path, which Equals also compares, so equal contexts hash
            // alike; contexts that differ only in configuration share a hash but compare unequal.
            return ProjectRootDir.FullName.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as ProjectContext;
            // Root paths compare as exact strings, so two spellings of one folder that differ only
            // in letter case count as different contexts.
            return other != null &&
                   Equals(ProjectType, other.ProjectType) &&
                   Equals(ProjectName, other.ProjectName) &&
                   Equals(ProjectRootDir.FullName, other.ProjectRootDir.FullName) &&
                   Equals(ProjectConfigName, other.ProjectConfigName);
        }
    }
}
