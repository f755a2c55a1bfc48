/*
 * Exception whose Message always returns a fixed resource string saying a file or folder could not
 * be deleted.
 */
using System;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.Model
{
    public class DeleteFileOrFolderException : Exception
    {
        public override string Message => _strMessage;

        private readonly string _strMessage;

        public DeleteFileOrFolderException()
        {
            _strMessage = Properties.Resources.FileExplorerErrorCouldNotDeleteFileOrFolder;
        }
    }
}
