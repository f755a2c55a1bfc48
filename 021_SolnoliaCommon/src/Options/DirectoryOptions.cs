/*
 * Stores four lists of directories in the registry under Build\Directories plus a category name,
 * one numbered value per entry, and reads them back as lists. Writing a list replaces the whole
 * stored list.
 */
using System.Collections.Generic;
using static System.Environment;
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class DirectoryOptions : IDirectoryOptions
    {
        public IEnumerable<string> ProgramFilesDirectories
        {
            get { return ReadDirectories("ProgramDirs"); }
            set { WriteDirectories("ProgramDirs", value); }
        }

        public IEnumerable<string> LibraryFilesDirectories
        {
            get { return ReadDirectories("LibraryDirs"); }
            set { WriteDirectories("LibraryDirs", value); }
        }

        public IEnumerable<string> LibraryPackagesDirectories
        {
            get
            {
                // When nothing is stored, the default CommonApplicationData\AppName\lib\ folder is
                // returned but not written back, so it reappears until a non-empty list is saved.
                var directories = ReadDirectories("LibraryPackagesDirs");
                if (directories.Count == 0)
                {
                    // default package directory
                    var programDataSystemFolder = GetFolderPath(SpecialFolder.CommonApplicationData);
                    directories.Add($@"{programDataSystemFolder}\{GlobalAccess.AppName}\lib\");
                }
                return directories;
            }
            set { WriteDirectories("LibraryPackagesDirs", value); }
        }


        public IEnumerable<string> ProjectTemplatesDirectories
        {
            get { return ReadDirectories("ProjectTemplatesDirs"); }
            set { WriteDirectories("ProjectTemplatesDirs", value); }
        }

        private List<string> ReadDirectories(string category)
        {
            return RegistryHelper.GetMultipleValues<string>(@"Build\Directories\" + category, "Directory", "?");
        }

        private void WriteDirectories(string category, IEnumerable<string> directories)
        {
            // Deleting the key first drops entries left over from a longer earlier list; names
            // restart at Directory0, e.g. two folders become Directory0 and Directory1.
            RegistryHelper.DeleteKey(@"Build\Directories\" + category);

            var i = 0;
            foreach (var dir in directories)
            {
                RegistryHelper.SetValue(@"Build\Directories\" + category, "Directory" + i, dir);
                i++;
            }
        }
    }
}
