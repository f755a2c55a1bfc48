/*
 * COM contract with a single parameterless call that shows the software licensing dialog.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.SoftwareLicensing
{
    [Guid("4F854F5A-6083-4E8F-90B6-AA523C06D21D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ISoftwareLicensingAdapter
    {
        void ShowSoftwareLicensingDialog();
	}
}
