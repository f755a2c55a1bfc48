using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.LibraryManager;

namespace Solnolia.Interop.Library
{
    [ComVisible(true)]
    [Guid("0E6B2A51-3C8D-4F27-9A1E-7D54C2B9F318")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LibraryAdapter : ILibraryAdapter
    {
        /// <summary>
        /// Writes the library package &lt;name&gt;_&lt;version&gt;.libpackage into the library folder
        /// (ApplicationInfo.LibDir, where LibPackage and the library manager look for packages): a zip
        /// with the library descriptor at its root and the project's files below folderName.
        /// includeFiles, allRelativePaths and versionInfos are lists separated by '|' (as the host's
        /// exclusive groups in LibraryManagerDialog); a versionInfos entry is "controllerId[,minOsVersion]".
        /// With includeAllFile every file below pathProject is packed, else only includeFiles.
        /// </summary>
        public bool CreateLibrary(string pathProject, string name, string version, bool betaVersion, string exclusiveGroup,
                                  string descriptor, string includeFiles, string folderName, string versionInfos,
                                  string allRelativePaths, bool encrypt, bool includeAllFile, string password)
        {
            string package = null;
            try
            {
                // No reader of library packages decrypts, so encrypted packages are not written.
                if (encrypt)
                    throw new NotSupportedException("encrypted library packages are not supported");
                var project = new DirectoryInfo(pathProject);
                if (!project.Exists)
                    throw new DirectoryNotFoundException(pathProject);
                if (string.IsNullOrEmpty(folderName))
                    folderName = name;
                var desc = new LibraryDescriptor
                {
                    Name = name,
                    Version = version,
                    BetaStatus = betaVersion,
                    ExclusiveGroup = exclusiveGroup ?? string.Empty,
                    Description = descriptor ?? string.Empty
                };
                desc.Folders.Add(new Folder { Name = folderName });
                foreach (var path in Split(allRelativePaths))
                    desc.RelativePaths.Add(new LibManPath { PathName = path });
                foreach (var info in Split(versionInfos).Select(s => s.Split(',')))
                    desc.Controllers.Add(new Controller { ID = info[0], MinOSVersion = info.Length > 1 ? info[1] : null });

                var files = includeAllFile
                    ? project.GetFiles("*", SearchOption.AllDirectories).Select(f => f.FullName.Substring(project.FullName.TrimEnd(Path.DirectorySeparatorChar).Length + 1))
                    : Split(includeFiles);
                files = files.ToList();
                // Only include files that are packed are listed (with includeAllFile a named file may be missing).
                foreach (var file in Split(includeFiles).Where(f => files.Any(p => p.Replace('\\', '/') == f.Replace('\\', '/'))))
                    desc.IncludeFiles.Add(new LibManFile { FileName = folderName + "/" + file.Replace('\\', '/') });
                package = Path.Combine(ApplicationInfo.LibDir.FullName, name + "_" + version + LibPackage.FileExtension);
                Directory.CreateDirectory(ApplicationInfo.LibDir.FullName);
                string libDescFile = Path.Combine(ApplicationInfo.TempDir.FullName, name + "_" + version + LibraryDescriptor.FileExtension);
                Directory.CreateDirectory(ApplicationInfo.TempDir.FullName);
                desc.SaveToXML(libDescFile);
                using (var zip = new ZipArchive(File.Create(package), ZipArchiveMode.Create))
                {
                    zip.CreateEntryFromFile(libDescFile, Path.GetFileName(libDescFile));
                    foreach (var file in files)
                        zip.CreateEntryFromFile(Path.Combine(project.FullName, file.Replace('\\', Path.DirectorySeparatorChar)),
                                                folderName + "/" + file.Replace('\\', '/'));
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.TraceError("CreateLibrary {0} {1} from {2}: {3}", name, version, pathProject, ex);
                // A package left half written would be skipped as invalid by every reader.
                if (package != null)
                    File.Delete(package);
                return false;
            }
        }

        private static string[] Split(string list)
        {
            return (list ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
