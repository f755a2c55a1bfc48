/*
 * Exception whose Message always returns a fixed resource string saying a file or folder could not
 * be uploaded.
 */
using System;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.Model
{
    public class UploadFileOrFolderException : Exception
    {
        public override string Message => _strMessage;

        private readonly string _strMessage;

        public UploadFileOrFolderException()
        {
            _strMessage = Properties.Resources.FileExplorerErrorCouldNotUploadFileOrFolder;
        }
    }
}
