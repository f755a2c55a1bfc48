/*
 * COM contract that saves one file as another from a source path and a target path, reporting
 * success as a bool.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.DeclarationFiles
{
    [Guid("9372F32C-C8AE-468B-BC49-1DC34877AEDB")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDeclarationFilesAdapter
    {
        bool SaveStxdAsStxp(string pathStxd, string pathStxp);
    }
}
