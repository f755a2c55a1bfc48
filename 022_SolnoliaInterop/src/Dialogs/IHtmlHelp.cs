/*
 * COM contract for showing help by integer topic, with no result returned.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.Dialogs
{
    [Guid("C3379F77-1C1F-40E7-A99F-A1D84FC0152E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IHtmlHelp
    {
        void ShowHelp(int topic);
    }
}
