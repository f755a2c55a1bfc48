/*
 * COM contract for a version-check dialog on a project or workspace path. The outcome comes back
 * as two out flags plus the bool result, and the caller passes the workspace file version as an
 * int.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.VersionChecker
{
    [Guid("C1B4DF56-DDDB-4937-8011-DA5D362F2C1A")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IVersionCheckerAdapter
    {
        bool ShowCheckVersionDlg(string strPathProjectOrWorkspace,
                                 out bool bConfirmed,
                                 out bool bDifferent,
                                 int currentFileVersionWorkspace,
                                 bool bInvisible);
    }
}
