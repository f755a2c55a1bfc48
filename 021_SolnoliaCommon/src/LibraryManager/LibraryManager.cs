/*
 * Keeps an in-memory list of library descriptors and moves it between three places: descriptor
 * files in an installed-libraries folder, a root XML file that lists descriptor paths, and zipped
 * packages that are extracted into that folder. Several queries first call FindInstalledLibraries,
 * which replaces the list with a fresh scan of the folder, so after them the list reflects disk
 * state rather than anything added by hand or loaded from XML. Version choice relies on LibraryID
 * ordering: name, then version, then a release ranked above a beta of the same version, then beta
 * number. Errors mostly go to Trace; installing, loading and saving also show a message box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.LibraryManager
{
    /// <summary>
    /// Holds one list of descriptors, shared by the instance methods; the static helpers read the
    /// folder directly and never touch it.
    /// </summary>
    public class LibraryManager
    {
        /// <summary>
        /// May hold duplicates, because AddLibraryDescriptor and LoadFromXML append without
        /// checking what is already present.
        /// </summary>
        private readonly List<LibraryDescriptor> _libraries;

        /// <summary>
        /// Only a path that begins with the literal placeholder is rewritten; any other path, and
        /// any path whose rewrite throws, comes back unchanged.
        /// </summary>
        public static string ResolveLibraryDescriptorPath(string libdescPath)
        {
            string strFilePathName = libdescPath;
            if (libdescPath.StartsWith("$(LibRoot)"))
            {
                try
                {
                    const string jetsym = "JetSym";
                    // The remainder is stripped of leading separators first, because Path.Combine
                    // drops its first argument when the second is rooted. Example: placeholder
                    // followed by "\Foo\a.libdesc" becomes the common application data folder, the
                    // fixed sub-folder, "lib", "Foo", "a.libdesc".
                    strFilePathName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), jetsym, "lib"), libdescPath.Substring("$(LibRoot)".Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
            return strFilePathName;
        }

        /// <summary>
        /// Reads every descriptor in the folder on each call. The static Equals handles nulls, then
        /// LibraryID.Equals compares ToString, so name, version, beta flag and beta number must all
        /// match.
        /// </summary>
        public static bool IsInstalled(string strInstalledLibsPath, LibraryID libId)
        {
            return GetInstalledLibraries(strInstalledLibsPath).Any(l => Equals(l.ID, libId));
        }

        public static IEnumerable<LibraryDescriptor> GetInstalledLibraries(string strInstalledLibsPath)
        {
            var libraries = new List<LibraryDescriptor>();

            // Only the top level of the folder is searched. A missing folder makes GetFiles throw,
            // and that is not caught here.
            var libDescFileNames = Directory.GetFiles(strInstalledLibsPath, "*.libdesc");
            foreach (var fileName in libDescFileNames)
            {
                // A descriptor that fails to load is traced and skipped, so one bad file does not
                // hide the others.
                try
                {
                    var libraryDescriptor = LibraryDescriptor.LoadFromXML(fileName);
                    libraries.Add(libraryDescriptor);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
            }

            return libraries;
        }

        public static string ResolveLibraryName(string libdescName, out string version)
        {
            version = "0.0.0.0";
            var libdescs = GetInstalledLibraries(ApplicationInfo.InstalledLibsDir.FullName);
            foreach (var descriptor in libdescs)
            {
                if (Path.GetFileName(descriptor.CompletePathName) == libdescName)
                {
                    version = descriptor.Version;
                    return descriptor.Name;
                }
            }

            // If no LibDescriptor was found in the above loop, return the given libdescName back
            return libdescName;
        }

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public LibraryManager()
        {
            _libraries = new List<LibraryDescriptor>();
        }

        #endregion

        /// <summary>
        /// Clean up memory.
        /// </summary>
        public virtual void Dispose()
        {
        }

        #region Methods

        /// <summary>
        /// Add a library descriptor in internal container.
        /// </summary>
        /// <param name="libDesc">LibraryDescriptor to add.</param>
        public void AddLibraryDescriptor(LibraryDescriptor libDesc)
        {
            _libraries.Add(libDesc);
        }

        /// <summary>
        /// Remove a library descriptor from internal container.
        /// </summary>
        /// <param name="libDesc"></param>
        public void RemoveLibraryDescriptor(LibraryDescriptor libDesc)
        {
            _libraries.Remove(libDesc);
        }

        /// <summary>
        /// Remove the library description with the given Name and Version
        /// </summary>
        /// <param name="strName">Example: 'Motion API'</param>
        /// <param name="strVersion">Example: '1.3.2.1'</param>
        public void RemoveLibraryDescriptor(string strName, string strVersion)
        {
            // Both values are compared as exact strings, and only the first matching descriptor is
            // removed.
            var toBeRemoved = _libraries.FirstOrDefault(
                libDesc => (libDesc.Name == strName) && (libDesc.Version == strVersion));

            if (toBeRemoved != null)
                _libraries.Remove(toBeRemoved);
        }

        /// <summary>
        /// Clean all Library Descriptors.
        /// </summary>
        public void CleanUp()
        {
            _libraries.Clear();
        }

        /// <summary>
        /// Returns false only when the package folder cannot be listed. A package that fails to
        /// install shows its own message box, but the loop continues and the method still returns
        /// true.
        /// </summary>
        public bool InstallAllLibraries(string strPackagesPath, string strInstalledLibsPath)
        {
            string[] filePathList;
            try
            {
                filePathList = Directory.GetFiles(strPackagesPath, "*.libpackage");
            }
            catch (Exception)
            {
                return false;
            }

            // just to satisfy what the method already requires
            var libDescFiles = new List<string>();

            // The collected descriptor paths are discarded; the list exists only because
            // InstallLibrary needs a ref argument.
            foreach (var filePath in filePathList)
                InstallLibrary(filePath, strInstalledLibsPath, ref libDescFiles);

            return true;
        }


        /// <summary>
        /// Extracts every entry of the zip into strInstalledLibsPath, overwriting existing files.
        /// It appends each extracted .libdesc path to arrLibDescFiles without clearing what the
        /// caller already had. On failure, files extracted before the error stay on disk.
        /// </summary>
        public bool InstallLibrary(string strLibPackage, string strInstalledLibsPath,
            ref List<string> arrLibDescFiles)
        {
            try
            {
                using (var fileSteam = File.OpenRead(strLibPackage))
                using (var zipArchive = new ZipArchive(fileSteam, ZipArchiveMode.Read))
                {
                    // Zip directory entries have a FullName ending in "/" and an empty Name; they
                    // only create folders.
                    foreach (var entry in zipArchive.Entries)
                        // if this entry is empty, it's a folder
                        if (entry.FullName.EndsWith("/") && string.IsNullOrEmpty(entry.Name))
                        {
                            if (TryGetEntryPath(strInstalledLibsPath, entry.FullName, out var strEntryDir))
                                Directory.CreateDirectory(strEntryDir);
                        }
                        else
                        {
                            // Entries whose path would resolve outside the target folder, such as
                            // "../x.txt", are skipped without error.
                            if (!TryGetEntryPath(strInstalledLibsPath, entry.FullName, out var strCompleteFile))
                                continue;
                            if (!string.IsNullOrEmpty(strCompleteFile))
                            {
                                // The read-only flag is cleared before overwriting, because
                                // extracted files are marked read-only below and overwriting a
                                // read-only file fails with UnauthorizedAccessException.
                                if (File.Exists(strCompleteFile))
                                {
                                    var flags = File.GetAttributes(strCompleteFile);
                                    flags = flags & ~FileAttributes.ReadOnly;
                                    File.SetAttributes(strCompleteFile, flags);
                                }

                                // Parent folders are created here too, because a package may list
                                // files without separate directory entries.
                                var fileDir = new DirectoryInfo(Path.GetDirectoryName(strCompleteFile));
                                if (!fileDir.Exists)
                                    fileDir.Create();
                                entry.ExtractToFile(strCompleteFile, true);

                                // Every installed file is left read-only, which is why the next
                                // install has to clear the flag first.
                                var attributes = File.GetAttributes(strCompleteFile);
                                attributes = attributes | FileAttributes.ReadOnly;
                                File.SetAttributes(strCompleteFile, attributes);

                                var extension = Path.GetExtension(strCompleteFile);
                                // ToLower makes the extension match case-insensitive, so
                                // "A.LIBDESC" is also reported.
                                if (!string.IsNullOrEmpty(extension) && (extension.ToLower() == ".libdesc"))
                                    arrLibDescFiles.Add(strCompleteFile);
                            }
                        }
                }
            }
            catch (UnauthorizedAccessException e)
            {
                var messageBuilder = new StringBuilder();
                messageBuilder.AppendLine(string.Format(
                    "LibPackage: {0} - InstalledLibsPath: {1} - Exception: {2}", strLibPackage, strInstalledLibsPath, e));
                // Exception.Data can carry extra key/value details, and each entry is added to the
                // trace text.
                if (e.Data.Count > 0)
                {
                    messageBuilder.AppendLine("Extra Details:");
                    foreach (DictionaryEntry entry in e.Data)
                        messageBuilder.AppendLine(string.Format("- Key: '{0,-20}'      Value: {1}", entry.Key, entry.Value));
                }

                Trace.WriteLine(messageBuilder.ToString());
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("LibPackage: {0} - InstalledLibsPath: {1} - Exception: {2}",
                    strLibPackage, strInstalledLibsPath, e));
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the full path of a zip entry under basePath and reports whether it stays inside
        /// it. An empty basePath means the current directory.
        /// </summary>
        private static bool TryGetEntryPath(string basePath, string entryName, out string fullPath)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            // A trailing separator keeps a root of "C:\libs" from prefix-matching "C:\libs2\x",
            // which would otherwise pass the check.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            fullPath = Path.GetFullPath(Path.Combine(root, entryName));
            // The comparison ignores case, matching how Windows paths are compared.
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The scan is fully built before Clear, so if it throws (for example on a missing folder)
        /// the old list is kept and false is returned.
        /// </summary>
        public bool FindInstalledLibraries(string strInstalledLibsPath)
        {
            var bRes = false;

            try
            {
                var libraries = GetInstalledLibraries(strInstalledLibsPath);

                _libraries.Clear();
                _libraries.AddRange(libraries);
                bRes = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return bRes;
        }

        /// <summary>
        /// Load LibraryManager from its representation in root.xml
        /// </summary>
        /// <param name="strXMLFile">xml file lath</param>
        public void LoadFromXML(string strXMLFile)
        {
            // A missing file is not an error: the list is left as it was.
            if (!File.Exists(strXMLFile))
                return;
            try
            {
                var xmlDocument = new XmlDocument();
                // With no resolver, the loader does not fetch external DTDs or entities.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(strXMLFile);

                var xmlInstalledLibraryNode = xmlDocument.DocumentElement;
                // Any other root element is ignored silently, and nothing is added.
                if (xmlInstalledLibraryNode is {} && xmlInstalledLibraryNode.Name == "InstalledLibraries")
                {
                    var xmlNodeList = xmlInstalledLibraryNode.ChildNodes;
                    for (var nLibCounter = 0; nLibCounter < xmlNodeList.Count; ++nLibCounter)
                    {
                        var xmlCurrentNode = xmlNodeList[nLibCounter];
                        if (xmlCurrentNode.Name == "LibDesc")
                        {
                            // Each LibDesc element's text is the path of a descriptor file, in the
                            // format SaveToXML writes. A descriptor that throws ends the loop, so
                            // later entries are skipped while earlier ones stay added.
                            var libDesc = LibraryDescriptor.LoadFromXML(xmlCurrentNode.InnerText);
                            // The path stored in the root file replaces whatever path the loaded
                            // descriptor carried, so a later SaveToXML writes the same path back.
                            libDesc.CompletePathName = xmlCurrentNode.InnerText;
                            _libraries.Add(libDesc);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Save LibraryManager in root.xml
        /// </summary>
        /// <param name="strPathRootFile">root.xml full path</param>
        public void SaveToXML(string strPathRootFile)
        {
            XmlWriter xmlWriter = null;

            try
            {
                var xmlOptionsWriter = new XmlWriterSettings
                                           {
                                               Indent = true,
                                               IndentChars = "\t"
                                           };

                var directoryPath = Path.GetDirectoryName(strPathRootFile);
                if (directoryPath is {} && !Directory.Exists(directoryPath))
                    Directory.CreateDirectory(directoryPath);

                // Writes the format LoadFromXML reads: an InstalledLibraries root with one LibDesc
                // element per descriptor, holding its CompletePathName.
                xmlWriter = XmlWriter.Create(strPathRootFile, xmlOptionsWriter);
                xmlWriter.WriteStartElement("InstalledLibraries");
                foreach (var libDesc in _libraries)
                {
                    xmlWriter.WriteStartElement("LibDesc");
                    xmlWriter.WriteString(libDesc.CompletePathName);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                // Close runs even after a failure, so the file is flushed and released; a failure
                // part way through can leave a partly written file.
                xmlWriter?.Close();
            }
        }

        /// <summary>
        /// Get the LibraryDescriptors count.
        /// </summary>
        /// <returns>Count of LibraryDescriptors</returns>
        public int GetLibDescCount()
        {
            return _libraries.Count;
        }

        /// <summary>
        /// Get a LibraryDescriptor at asked index.
        /// </summary>
        /// <param name="nIndex">Index for Libdescriptor</param>
        /// <returns>LibraryDescriptor at asked index</returns>
        public LibraryDescriptor GetLibDescAt(int nIndex)
        {
            // Throws ArgumentOutOfRangeException when nIndex is negative or not less than
            // GetLibDescCount().
            return _libraries[nIndex];
        }

        /// <summary>
        /// The wrapper blocks changes by the caller but still shows later changes made through this
        /// manager.
        /// </summary>
        public IEnumerable<LibraryDescriptor> Libraries => _libraries.AsReadOnly();

        /// <summary>
        /// The name match is ordinal and case-sensitive. Sort uses the descriptor's own default
        /// comparison and Reverse turns it into descending order.
        /// </summary>
        public List<LibraryDescriptor> FindLibraryDescriptors(string libraryName)
        {
            var filteredResult = _libraries.Where(libDesc => libDesc.Name.Equals(libraryName)).ToList();
            filteredResult.Sort();
            filteredResult.Reverse();
            return filteredResult;
        }

        /// <summary>
        /// Find the LibraryDescriptor matching the given library identifier.
        /// </summary>
        /// <param name="libraryID">library identifier</param>
        /// <returns>The matching LibraryDescriptor, or null if none is found</returns>
        public LibraryDescriptor FindLibraryDescriptor(LibraryID libraryID)
        {
            // First pass: exact ID match, including beta flag and beta number.
            foreach (var libDesc in _libraries)
                if (libDesc.ID.Equals(libraryID))
                    return libDesc;

            // Second pass: the same name and version, whatever the beta state, taking the first in
            // the descending order.
            var versionLibraries = FindLibraryDescriptors(libraryID.Name);
            foreach (var libDescriptor in versionLibraries)
                if (libraryID.Version.Equals(libDescriptor.ID.Version))
                    return libDescriptor;

            var version100 = new Version("1.0.0.0");
            if (libraryID.Version.Equals(version100))
                return versionLibraries.FirstOrDefault(libDesc => (libDesc.ID.Version.Major == 0));

            return null;
        }

        public bool CheckRequiredLib(string strLibID, out string strLibDescFileName)
        {
            var bFounded = false;
            strLibDescFileName = string.Empty;
            if (!string.IsNullOrEmpty(strLibID))
            {
                var requiredLib = LibraryID.Parse(strLibID);
                if (requiredLib is {})
                {
                    var libDesc = FindLibraryDescriptor(requiredLib);
                    if (libDesc is {})
                    {
                        strLibDescFileName = libDesc.CompletePathName;
                        bFounded = true;
                    }
                }
            }
            return bFounded;
        }

        /// <summary>
        /// Reads the folder directly without changing the manager's list, and includes beta
        /// versions. By LibraryID order, "X v2.0" ranks above "X v2.0 (Beta-3)".
        /// </summary>
        public LibraryDescriptor GetLatestInstalledVersion(string strInstalledLibsPath, string libName, ControllerID ctrlId)
        {
            var versions = new List<LibraryDescriptor>();
            if (!string.IsNullOrEmpty(libName))
            {
                var installedLibraries = GetInstalledLibraries(strInstalledLibsPath);
                versions.AddRange(installedLibraries.Where(ld => ld.ID.Name == libName && ld.IsCompatibleWithCpu(ctrlId)));
            }
            return versions.OrderByDescending(ld => ld.ID).FirstOrDefault();
        }

        /// <summary>
        /// Refreshes the list from disk first. The output names are filled in only when the
        /// controller is known to both the hardware data and ControllerType and a descriptor's path
        /// matches strLibDescFileName, ignoring case.
        /// </summary>
        public bool CheckLibControllerCompatibility(string strInstalledLibsPath, string strLibDescFileName, int nPComId, out string strUsedLibName, out string strUsedCtrlName)
        {
            FindInstalledLibraries(strInstalledLibsPath);

            strUsedLibName = string.Empty;
            strUsedCtrlName = string.Empty;
            var controllerType = ControllerType.Get(nPComId);
            if ((ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(nPComId, false) is {}) && (controllerType is {}))
            {
                var libDesc = Libraries.FirstOrDefault(ld => (string.Compare(ld.CompletePathName, strLibDescFileName, StringComparison.OrdinalIgnoreCase) == 0));
                if (libDesc is {})
                {
                    strUsedLibName = libDesc.ID.ToString();
                    strUsedCtrlName = controllerType.DisplayName;
                    return libDesc.IsCompatibleWithCpu((ControllerID) nPComId);
                }
            }
            return false;
        }

        /// <summary>
        /// strLibID is used as a library name here, not parsed as an ID. The recommended version
        /// excludes betas and can come from a package that is not yet installed.
        /// </summary>
        public bool CheckRecommendedLib(string strInstalledLibsPath, string strLibID, string strControllerID,
                                        bool bInstallIfMissing, out string strLibDescFileName)
        {
            strLibDescFileName = string.Empty;

            FindInstalledLibraries(strInstalledLibsPath);
            var ctrlId = (ControllerID) ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(strControllerID).PcomHardwareID;
            var libDesc = GetRecommendedVersion(strInstalledLibsPath, strLibID, ctrlId, false);
            // Only when asked, a recommendation that is not yet installed is installed from the
            // package whose descriptor equals it. The folder is then rescanned so the check below
            // sees the new files.
            if (bInstallIfMissing && _libraries.Any(l => l.Equals(libDesc)) is false)
            {
                var libpkg = LibPackage.Items.FirstOrDefault(l => l.Descriptor.Equals(libDesc));
                if (libpkg is null)
                    return false;

                var libDescFiles = new List<string>();
                InstallLibrary(libpkg.File.FullName, strInstalledLibsPath, ref libDescFiles);
                FindInstalledLibraries(strInstalledLibsPath);
            }

            var installedDesc = _libraries.FirstOrDefault(l => l.Equals(libDesc));
            strLibDescFileName = installedDesc is null ? string.Empty : installedDesc.CompletePathName;

            // True only when the recommended descriptor is in the refreshed list.
            // strLibDescFileName is empty otherwise.
            return installedDesc is not null;
        }

        public LibraryDescriptor GetHighestInstalledVersion(string strInstalledLibsPath, string libName, ControllerID ctrlId, bool includeBetaVersions)
        {
            var versions = GetInstalledVersions(strInstalledLibsPath, libName, ctrlId, includeBetaVersions);
            return versions.OrderByDescending(ld => ld.ID).FirstOrDefault();
        }

        /// <summary>
        /// Also refreshes the manager's list from disk as a side effect. An empty libName yields an
        /// empty list.
        /// </summary>
        private List<LibraryDescriptor> GetInstalledVersions(string strInstalledLibsPath, string libName, ControllerID ctrlId, bool includeBetaVersions)
        {
            FindInstalledLibraries(strInstalledLibsPath);
            var versions = new List<LibraryDescriptor>();
            if (!string.IsNullOrEmpty(libName))
            {
                versions.AddRange(_libraries.Where(ld => ld.ID.Name.Equals(libName) && ld.IsCompatibleWithCpu(ctrlId)));
                if (!includeBetaVersions)
                    versions = versions.Where(ld => ld.BetaStatus is false).ToList();
            }
            return versions;
        }

        /// <summary>
        /// Picks the highest of the best installed version and the newest package. If neither
        /// exists and betas were excluded, a beta package is tried before giving up with null.
        /// </summary>
        public LibraryDescriptor GetRecommendedVersion(string strInstalledLibsPath, string libName, ControllerID ctrlId, bool includeBetaVersions)
        {
            var resultLibDesc = GetHighestInstalledVersion(strInstalledLibsPath, libName, ctrlId, includeBetaVersions);

            var latestLibPkg = LibPackage.GetLatestVersion(libName, ctrlId, includeBetaVersions);
            var candidates = new List<LibraryDescriptor>();
            if (resultLibDesc is not null)
                candidates.Add(resultLibDesc);

            if (latestLibPkg is not null)
                candidates.Add(latestLibPkg.Descriptor);

            if (!candidates.Any() && !includeBetaVersions)
            {
                latestLibPkg = LibPackage.GetLatestVersion(libName, ctrlId, true);
                if (latestLibPkg is not null)
                    candidates.Add(latestLibPkg.Descriptor);
            }

            if ("Motion API".Equals(libName))
            {
                candidates.AddRange(GetInstalledVersions(strInstalledLibsPath, libName, ctrlId, includeBetaVersions));
                candidates = ApplyLastKnowVersionFilter(ctrlId, candidates);
            }

            return candidates.OrderByDescending(ld => ld.ID).FirstOrDefault();
        }

        /// <summary>
        /// Whether to filter is decided only by the first element's name. Descriptors for which
        /// IsUnknownLibrary returns true are dropped from the result. If filtering throws, the
        /// input list is returned unfiltered.
        /// </summary>
        private static List<LibraryDescriptor> ApplyLastKnowVersionFilter(ControllerID ctrlId,
                                                                          List<LibraryDescriptor> libs)
        {
            var result = libs;

            if (libs.Any())
            {
                var hintLibraryName = libs.First().Name;

                if ("Motion API".Equals(hintLibraryName))
                {
                    try
                    {
                        // First filter the unknown libraries as they can't be following the same rule of the last know version
                        libs = libs.Where(l => !l.IsUnknownLibrary()).ToList();

                        // One major-1 candidate is enough to apply the lower cap to the whole
                        // list.
                        var supportedByApi130X = libs.Any(libPkg => libPkg.ID.Version.Major == 1);
                        Version maxVersion = supportedByApi130X ? LAST_KNOWN_VERSION_MOTIONAPI_v1 : LAST_KNOWN_VERSION_MOTIONAPI_v2;

                        // The cap is inclusive, and an empty result makes GetRecommendedVersion
                        // return null.
                        result = libs.Where(libPkg => libPkg.ID.Version.CompareTo(maxVersion) <= 0).ToList();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Upper bounds used by ApplyLastKnowVersionFilter: the first applies when any candidate
        /// has major version 1, the second otherwise.
        /// </summary>
        public static readonly Version LAST_KNOWN_VERSION_MOTIONAPI_v1 = new Version(1, 3, 2, 1);
        public static readonly Version LAST_KNOWN_VERSION_MOTIONAPI_v2 = new Version(2, 2, 2, 1);

        #endregion
    }
}
