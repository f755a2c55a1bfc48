/*
 * Search directory lists for program files, library files, library packages and project templates,
 * each set as a whole sequence.
 */
using System.Collections.Generic;

namespace Solnolia.Common.Options.Interfaces
{
    public interface IDirectoryOptions
    {
        IEnumerable<string> ProgramFilesDirectories { get; set; }

        IEnumerable<string> LibraryFilesDirectories { get; set; }

        IEnumerable<string> LibraryPackagesDirectories { get; set; }

        IEnumerable<string> ProjectTemplatesDirectories { get; set; }
    }
}
