/*
 * Exception whose Message always returns a fixed resource string saying a directory could not be
 * read or set.
 */
using System;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.Model
{
    public class GetOrSetDirectoryException : Exception
    {
        public override string Message => _strMessage;

        private readonly string _strMessage;

        public GetOrSetDirectoryException()
        {
            _strMessage = Properties.Resources.FileExplorerErrorCouldNotGetOrSetDirectory;
        }
    }
}
